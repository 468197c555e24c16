/*
 * Modal image picker window bound to an ImagePickerViewModel, and its button handler accepts and
 * closes.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning
{
    /// <summary>
    /// Interaction logic for TuningImagePickerWindow.xaml
    /// </summary>
    public partial class TuningImagePickerWindow : BRADATOWindow
    {
        public ImagePickerViewModel ViewModel { get => (ImagePickerViewModel)DataContext; set => DataContext = value; }


        /// <summary>
        /// Chains to the parameterless constructor so that InitializeComponent runs before the
        /// DataContext is set. It hands this window to both the Local and Global parts, so vm and
        /// both parts must be non-null.
        /// </summary>
        public TuningImagePickerWindow(ImagePickerViewModel vm) : this()
        {
            ViewModel = vm;
            vm.Local.Window = this;
            vm.Global.Window = this;
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        public TuningImagePickerWindow()
        {
            InitializeComponent();
        }
    }
}
