/*
 * Binds controls to the shared UI-state settings object and provides a dialog whose OK button ends
 * it with a true result.
 */
using System.Windows;
using System.Windows.Data;

namespace SolneNia.UI {
    public class UIStateBinding : Binding {
        public UIStateBinding() {
            Initialize();
        }

        public UIStateBinding(string path) : base(path) {
            Initialize();
        }

        void Initialize() {
            Source = Shared.AppModel.Instance.Settings.UIState;
            // Writes back to the settings wait until edits have paused for 1000 ms.
            Delay = 1000;
            Mode = BindingMode.TwoWay;
        }
    }

    /// <summary>
    /// Interaction logic for PromptDialog.xaml
    /// </summary>
    public partial class PromptDialog : Window {
        public PromptDialog() {
            InitializeComponent();
        }

        void OK_Click(object sender, RoutedEventArgs e) {
            // A caller that opened this dialog with ShowDialog gets true back.
            DialogResult = true;

            Close();
        }
    }
}
