/*
 * Runs a small gaze file through CSVManager and GazeAnalysis and checks hand-traced result rows
 * and coordinates.
 */
namespace GazeDataAnalyzer.Tests;

public class GazeAnalysisTests
{
    [Xunit.Fact]
    public void ResultRowsFromGazeFile()
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());
        System.IO.Directory.CreateDirectory(dir);
        System.IO.File.WriteAllLines(dir + "/gaze_data.csv", new[]
        {
            "1,Face,A,A,0,10,10",
            "1,Face,A,A,100,20,20",
            "1,Face,A,A,250,69,69",
            "",
            "1,Face,A,A,400,70,30",
            "2,Shape,B,C,200,50,50",
            "2,Shape,B,C,300,50,70",
        });
        System.Collections.Generic.List<string[]> samples = GazeAnalysis.Samples(CSVManager.CSVRead(dir, "gaze_data.csv"));
        // The AOI covers x and y from 20 up to but not including 70.
        ToolkitViewModel aoi = new ToolkitViewModel { AOI_XValue = 20, AOI_YValue = 20, AOI_WidthValue = 50, AOI_HeightValue = 50 };

        System.Collections.Generic.List<DataList> results = GazeAnalysis.Results(samples, aoi);

        Xunit.Assert.Equal(2, results.Count);
        // Test 1 gains 100 at time 100 and 150 at time 250, while x = 70 at time 400 lies outside,
        // so 250 of 400 is 62.5.
        Xunit.Assert.Equal(new[] { "1", "Face", "A", "A", "Correct", "400", "250", "62.5" }, Row(results[0]));
        // Test 2 counts 200 from time zero, then y = 70 falls outside, so 200 of 300 is 66.7.
        Xunit.Assert.Equal(new[] { "2", "Shape", "B", "C", "Incorrect", "300", "200", "66.7" }, Row(results[1]));
        int[,] coords = GazeAnalysis.Coordinates(samples);
        Xunit.Assert.Equal(new[] { 6, 2 }, new[] { coords.GetLength(0), coords.GetLength(1) });
        // Index 3 holds the fifth file line, because Samples dropped the blank line.
        Xunit.Assert.Equal(new[] { 70, 30 }, new[] { coords[3, 0], coords[3, 1] });
    }

    private static string[] Row(DataList r) => new[] { r.TestCount, r.TestName, r.Present, r.Selected, r.Correctness, r.ResponseTime, r.AOI_Time, r.AOI_Parcentage };
}
