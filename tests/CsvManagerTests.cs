/*
 * Checks CSVManager against real files in fresh temporary folders: reading creates what is
 * missing, written rows read back unchanged, and a failed write returns false instead of throwing.
 */
namespace GazeDataAnalyzer.Tests;

public class CsvManagerTests
{
    private static string NewDir() => System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString());

    [Xunit.Fact]
    public void ReadFromMissingFolderCreatesFolderAndEmptyFile()
    {
        string dir = NewDir();
        Xunit.Assert.Empty(CSVManager.CSVRead(dir, "gaze_data.csv"));
        Xunit.Assert.True(System.IO.File.Exists(dir + "/gaze_data.csv"));
    }

    [Xunit.Fact]
    public void WrittenRowsReadBackFieldForField()
    {
        string dir = NewDir();
        // Reading first creates the folder, since writing into a missing folder fails, as the last
        // test shows.
        CSVManager.CSVRead(dir, "out.csv");
        Xunit.Assert.True(CSVManager.CSVWrite(new System.Collections.Generic.List<string[]> { new[] { "a", "b\\nc" } }, dir + "/out.csv"));
        // The trailing true adds this row after the first one, as the count of two below shows.
        CSVManager.CSVWrite(new System.Collections.Generic.List<string[]> { new[] { "1", "2" } }, dir + "/out.csv", "shift_jis", true);

        System.Collections.Generic.List<string[]> rows = CSVManager.CSVRead(dir, "out.csv");
        // The two characters backslash and n written above read back as a line break.
        Xunit.Assert.Equal(new[] { "a", "b\nc" }, rows[0]);
        Xunit.Assert.Equal(new[] { "1", "2" }, rows[1]);
        Xunit.Assert.Equal(2, rows.Count);
    }

    [Xunit.Fact]
    public void FailedWriteThrowsNothingAndReturnsFalse()
    {
        string path = NewDir() + ".csv";
        Xunit.Assert.False(CSVManager.CSVWrite(new System.Collections.Generic.List<string[]> { new[] { "a" } }, path, "no-such-encoding"));
        Xunit.Assert.False(System.IO.File.Exists(path));
        Xunit.Assert.False(CSVManager.CSVWrite(new System.Collections.Generic.List<string[]> { new[] { "a" } }, NewDir() + "/out.csv"));
    }
}
