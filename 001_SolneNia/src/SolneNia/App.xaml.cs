using System.Windows;
using SolneNia.Shared;

namespace SolneNia
{
    /// <summary>
    /// The program's entry. With arguments it runs the command-line mode and exits; without, it
    /// opens the home window.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>The running program.</summary>
        public static App BRADATO => (App)Current;

        /// <summary>The first window opened, the home window.</summary>
        public static Window BRADATOMainWindow => Current.MainWindow;

        public static IHomeWindow HomeWindow => AppModel.Instance.HomeWindow;

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            if (e.Args.Length > 0)
            {
                S4SCLI.Run(e.Args);
                Shutdown();
                return;
            }
            var window = new MainWindow();
            AppModel.Instance.HomeWindow = window;
            AppModel.Instance.Init();
            window.Show();
        }
    }
}
