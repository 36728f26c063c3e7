namespace GazeDataAnalyzer;

/// <summary>
/// Turns gaze rows read by CSVManager (TestCount,TestName,Present,Selected,Time,X,Y) into the
/// heatmap's coordinates and one result row per test. Uses no WPF type.
/// </summary>
public static class GazeAnalysis
{
    /// <summary>
    /// Keeps the rows with all seven fields; a blank line reads as one empty field and is skipped.
    /// </summary>
    public static System.Collections.Generic.List<string[]> Samples(System.Collections.Generic.List<string[]> rows)
    {
        return rows.FindAll(row => row.Length >= 7);
    }

    /// <summary>
    /// One (x, y) row per sample, as Heatmap.Make takes them.
    /// </summary>
    public static int[,] Coordinates(System.Collections.Generic.List<string[]> samples)
    {
        int[,] coords = new int[samples.Count, 2];
        for (int i = 0; i < samples.Count; i++)
        {
            coords[i, 0] = int.Parse(samples[i][5]);
            coords[i, 1] = int.Parse(samples[i][6]);
        }
        return coords;
    }

    /// <summary>
    /// One DataList per TestCount in the order of the file. A sample inside the AOI adds the time
    /// since the previous sample of its test; the response time is the last sample's Time.
    /// </summary>
    public static System.Collections.Generic.List<DataList> Results(System.Collections.Generic.List<string[]> samples, ToolkitViewModel aoi)
    {
        System.Collections.Generic.List<DataList> results = new System.Collections.Generic.List<DataList>();
        foreach (System.Linq.IGrouping<string, string[]> test in System.Linq.Enumerable.GroupBy(samples, sample => sample[0]))
        {
            int previousTime = 0;
            int aoiTime = 0;
            foreach (string[] sample in test)
            {
                int time = int.Parse(sample[4]);
                int x = int.Parse(sample[5]);
                int y = int.Parse(sample[6]);
                if (x >= aoi.AOI_XValue && x < aoi.AOI_XValue + aoi.AOI_WidthValue && y >= aoi.AOI_YValue && y < aoi.AOI_YValue + aoi.AOI_HeightValue)
                {
                    aoiTime += time - previousTime;
                }
                previousTime = time;
            }
            string[] first = System.Linq.Enumerable.First(test);
            string percentage = (100.0 * aoiTime / previousTime).ToString("F1", System.Globalization.CultureInfo.InvariantCulture);
            results.Add(new DataList(test.Key, first[1], first[2], first[3], first[2] == first[3] ? "Correct" : "Incorrect", previousTime.ToString(), aoiTime.ToString(), percentage));
        }
        return results;
    }
}
