using System.Windows;
using System.Windows.Controls;

namespace SolneNia
{
    /// <summary>
    /// The loading screen: shows the caption in a small window while the action runs on a worker
    /// thread, and closes when it ends. The task ends with the action, carrying its exception.
    /// </summary>
    public static class LoadingScreen
    {
        public static async Task Show(string caption, Action action)
        {
            var win = new Window
            {
                Title = caption ?? "",
                Content = new TextBlock { Text = caption ?? "", Margin = new Thickness(20) },
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = Application.Current?.MainWindow,
            };
            win.Show();
            try
            {
                await Task.Run(action);
            }
            finally
            {
                win.Close();
            }
        }
    }
}
