namespace GazeDataAnalyzer;

public partial class MainWindow : System.Windows.Window
{
    // Heatmap cone radius, in screen pixels.
    private const int HeatmapRadius = 30;

    // Gaze coordinates are screen pixels, so the screen size bounds the AOI and sizes the heatmap.
    private readonly int[] resolution = { (int)System.Windows.SystemParameters.PrimaryScreenWidth, (int)System.Windows.SystemParameters.PrimaryScreenHeight };
    private readonly ToolkitViewModel viewModel = new ToolkitViewModel();
    private System.Collections.Generic.List<string[]> samples = new System.Collections.Generic.List<string[]>();
    private System.Collections.Generic.List<DataList> results = new System.Collections.Generic.List<DataList>();

    public MainWindow()
    {
        this.InitializeComponent();
        this.viewModel.UpdateAOI_XMaximumFromExternal(this.resolution[0]);
        this.viewModel.UpdateAOI_YMaximumFromExternal(this.resolution[1]);
        this.viewModel.UpdateAOI_WidthMaximumFromExternal(this.resolution[0]);
        this.viewModel.UpdateAOI_HeightMaximumFromExternal(this.resolution[1]);
        // Any AOI change computes the result rows again.
        this.viewModel.PropertyChanged += (sender, e) => this.ShowResults();
        this.DataContext = this.viewModel;
        this.LoadData();
    }

    /// <summary>
    /// Reads data/gaze_data.csv (created empty on a first run) and draws its heatmap.
    /// </summary>
    private void LoadData()
    {
        this.samples = GazeAnalysis.Samples(CSVManager.CSVRead("data", "gaze_data.csv"));
        this.HeatmapImage.Source = Heatmap.Make(GazeAnalysis.Coordinates(this.samples), this.resolution, HeatmapRadius);
        this.ShowResults();
    }

    private void ShowResults()
    {
        this.results = GazeAnalysis.Results(this.samples, this.viewModel);
        this.ResultGrid.ItemsSource = this.results;
    }

    private void Load_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        this.LoadData();
    }

    /// <summary>
    /// Writes a header and one row per test to data/result.csv, then links the file in a dialog
    /// that tells whether it was saved.
    /// </summary>
    private void Save_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        string resultPath = System.IO.Path.GetFullPath("data/result.csv");
        System.Collections.Generic.List<string[]> rows = new System.Collections.Generic.List<string[]>
        {
            new[] { "TestCount", "TestName", "Present", "Selected", "Correctness", "ResponseTime", "AOI_Time", "AOI_Parcentage" },
        };
        foreach (DataList result in this.results)
        {
            rows.Add(new[] { result.TestCount, result.TestName, result.Present, result.Selected, result.Correctness, result.ResponseTime, result.AOI_Time, result.AOI_Parcentage });
        }
        bool saved = CSVManager.CSVWrite(rows, resultPath);
        CustomMessageBox messageBox = new CustomMessageBox(saved ? "The results were saved." : "The results could not be saved.", new System.Uri(resultPath).AbsoluteUri, resultPath, null) { Owner = this };
        messageBox.ShowDialog();
    }
}
