/*
 * Modal dialog that shows a message, an image and a link, all bound through a view model set as
 * its DataContext; OK closes it with DialogResult true.
 */
namespace GazeDataAnalyzer;

public partial class CustomMessageBox : System.Windows.Window
{
    public CustomMessageBox(string message, string url, string urlText, string imageSource)
    {
        this.InitializeComponent();
        CustomMessageBoxViewModel viewModel = new CustomMessageBoxViewModel
        {
            Message = message,
            Url = url,
            UrlText =  urlText,
            ImageSource = imageSource,
        };
        this.DataContext = viewModel;
    }

    private void OK_Click(object sender, System.Windows.RoutedEventArgs e)
    {
        this.DialogResult = true;
        this.Close();
    }

    private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
    {
        // UseShellExecute hands the link to the system's default handler instead of trying to run
        // it as a program.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
        // Marks the navigation handled so the hyperlink does not try to navigate itself as well.
        e.Handled = true;    
    }
}
