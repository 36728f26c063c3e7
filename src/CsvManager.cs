/*
 * Reads and writes simple delimited text tables held as lists of string arrays, one array per
 * line. Reading creates the folder and an empty file when either is missing, so a first read
 * returns an empty list; writing joins each row with commas and turns any exception into false.
 */
namespace GazeDataAnalyzer;

public class CSVManager
{
    public static System.Collections.Generic.List<string[]> CSVRead(string dataDir, string dataFile, string delim = ",")
    {
        // Get draw data
        string readDataPath = dataDir + "/" + dataFile;
        if (!System.IO.Directory.Exists(dataDir)){
            System.IO.Directory.CreateDirectory(dataDir);
        }
        if (!System.IO.File.Exists(readDataPath)){
            System.IO.File.Create(readDataPath).Close();
            return new System.Collections.Generic.List<string[]>();   
        }
        System.Collections.Generic.List<string[]> read_data_lines = new System.Collections.Generic.List<string[]>();
        using (System.IO.StreamReader sr = new System.IO.StreamReader(readDataPath)){
            // Peek returns -1 at end of stream, so the loop stops after the last line.
            while (sr.Peek() > -1)
            {
                string read_line = sr.ReadLine();
                // Literal backslash-n pairs become real newlines before the split, and quoting is
                // not honoured, so the line a,b\nc yields two fields: a, and b-newline-c.
                if(read_line != null)read_data_lines.Add(read_line.Replace("\\n", "\n").Split(delim));
            }
            return read_data_lines;
        }
    }

    /// <summary>
    /// Returns false when nothing, or only part of the rows, could be written.
    /// </summary>
    public static bool CSVWrite(System.Collections.Generic.List<string[]> writeDatas,string writeDataPath = "write_data.csv",string encoding = "utf-8",bool isAppend = false)
    {

        // Lets GetEncoding resolve legacy code-page names as well as the built-in Unicode ones.
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        // Any failure, including an unknown encoding name or a missing folder, returns false.
        try
        {
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(writeDataPath, isAppend, System.Text.Encoding.GetEncoding(encoding)))
            {
                foreach (string[] write_data in writeDatas)
                {
                    writer.WriteLine(string.Join(",", write_data));
                }
              }
            return true;
        }
        catch (System.Exception) { return false; }
    }
}
