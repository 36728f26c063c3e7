/*
 * Binding source with no change notification, so later edits don't refresh the dialog.
 */
namespace GazeDataAnalyzer;

public class CustomMessageBoxViewModel
{
    public string Message { get; set; }
    public string Url { get; set; }
    public string UrlText { get; set; }
    public string ImageSource { get; set; }
}
