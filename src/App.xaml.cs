namespace GazeDataAnalyzer;

public partial class App : System.Windows.Application
{
}
