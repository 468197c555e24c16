/*
 * Hosts a string picker dialog whose DataContext is the view model passed in, and its OK handler
 * accepts and closes. Two private helpers map between a position and an entry in the view model's
 * Modes, in both directions.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SolneNia.UI.Core;

namespace SolneNia.UI.Editors.Strings
{
    /// <summary>
    /// Interaction logic for StringPickerView.xaml
    /// </summary>
    public partial class StringPickerView : BRADATOWindow
    {
        public TuningEditor.Models.Document.Elements.StringPickerViewModel ViewModel { get => (TuningEditor.Models.Document.Elements.StringPickerViewModel)DataContext; set => DataContext = value; }
        public StringPickerView(TuningEditor.Models.Document.Elements.StringPickerViewModel vm) : this() => ViewModel = vm;
        public StringPickerView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies Modes into a list on each call. An index that is out of range gives null instead
        /// of throwing, so index 5 with three modes returns null.
        /// </summary>
        private TuningEditor.Models.Document.Elements.IEditorPickerViewModel SelectedModeConverterTo(int X) => ViewModel.Modes.ToList().ElementAtOrDefault(X);
        /// <summary>
        /// Returns -1 when the given mode is not in Modes.
        /// </summary>
        private int SelectedModeConverterFrom(TuningEditor.Models.Document.Elements.IEditorPickerViewModel x) => ViewModel.Modes.ToList().IndexOf(x);
        private void OKButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
