/*
 * Holds one row of eight text fields, such as a test's name, correctness, response time and AOI
 * figures, with no parsing or validation, so every value stays exactly the string it was given.
 */
namespace GazeDataAnalyzer
{
    public sealed class DataList
    {
        /// <summary>
        /// Arguments map in order onto the eight properties, with aoiPercentage stored in
        /// AOI_Parcentage; nulls are kept as given, and every property can be reassigned later.
        /// </summary>
        public DataList(string testCount, string testName, string present, string selected, string correctness, string responseTime, string aoiTime, string aoiPercentage)
        {
            TestCount = testCount;
            TestName = testName;
            Present = present;
            Selected = selected;
            Correctness = correctness;
            ResponseTime = responseTime;
            AOI_Time = aoiTime;
            AOI_Parcentage = aoiPercentage;
        }
        public string TestCount { get; set; }
        public string TestName { get; set; }
        public string Present { get; set; }
        public string Selected { get; set; }
        public string Correctness { get; set; }
        public string ResponseTime { get; set; }
        public string AOI_Time { get; set; }
        public string AOI_Parcentage { get; set; }
    }
}
