/*
 * Modal dialog for entering a tuning name. TuningName reads and writes the text box directly, so a
 * caller sets it before showing the dialog and reads it after the OK handler sets DialogResult
 * true.
 */
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning
{
    /// <summary>
    /// Interaction logic for CustomizeTuningDialog.xaml
    /// </summary>
    public partial class CustomizeTuningDialog : BRADATOWindow
    {
        public string TuningName { get => TextBox.Text; set => TextBox.Text = value; }

        public CustomizeTuningDialog()
        {
            InitializeComponent();
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
