using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;
using SolneNia.ViewModels;

namespace SolneNia
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : BRADATOWindow
    {
        
        public SettingsWindow()
        {
            InitializeComponent();
            // The view model receives this window so it can act on it; it is set after
            // InitializeComponent so bindings resolve against the built tree.
            DataContext = new SettingsWindowViewModel(this);
        }

        // OK saves the settings, then closes the dialog.
        void Ok_Click(object sender, RoutedEventArgs e)
        {
            ((SettingsWindowViewModel)DataContext).SaveCommand.Execute(null);
            DialogResult = true;
        }
    }
}
