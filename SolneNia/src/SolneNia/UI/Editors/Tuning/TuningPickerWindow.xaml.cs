/*
 * Modal picker window whose DataContext can be any IEditorPickerViewModel, so one window serves
 * any picker model that implements the interface. Its button handler accepts and closes.
 */
using SolneNia.TuningEditor.Models.Document.Elements;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Tuning
{
    /// <summary>
    /// Interaction logic for TuningPickerWindow.xaml
    /// </summary>
    public partial class TuningPickerWindow : BRADATOWindow
    {
        /// <summary>
        /// The getter casts DataContext, so it throws if an object of another type was assigned
        /// there directly.
        /// </summary>
        public IEditorPickerViewModel ViewModel { get => (IEditorPickerViewModel)DataContext; set => DataContext = value; }


        /// <summary>
        /// Runs the parameterless constructor first, so the XAML is loaded before the view model is
        /// assigned.
        /// </summary>
        public TuningPickerWindow(IEditorPickerViewModel vm) : this()
        {
            ViewModel = vm;
        }

        public TuningPickerWindow() 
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
