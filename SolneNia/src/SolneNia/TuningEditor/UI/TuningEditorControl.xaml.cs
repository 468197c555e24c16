/*
 * Code-behind for the document editor: it follows its DataContext as a TuningDocumentModel,
 * subscribes to that model's ElementChildrenChanged event, and pushes tree selection into the
 * model's SelectedElement.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SolneNia.TuningEditor.Models.Document;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia.TuningEditor.UI
{
    public partial class TuningEditorControl : UserControl
    {
        private TuningDocumentModel viewModel;

        public TuningEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the event subscription from the old model to the new one, so a replaced model
        /// keeps no handler from this control; null is accepted on either side.
        /// </summary>
        public TuningDocumentModel ViewModel
        {
            get => viewModel;
            set
            {
                if(viewModel != null)
                {
                    viewModel.ElementChildrenChanged -= ViewModel_ElementChildrenChanged;
                }
                viewModel = value;
                if (viewModel != null)
                {
                    viewModel.ElementChildrenChanged += ViewModel_ElementChildrenChanged;
                }
            }
        }
        private void ViewModel_ElementChildrenChanged(object sender, ElementModelEventArgs e)
        {
        }


        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Every DataContext change goes through ViewModel, so a context that is not a
            // TuningDocumentModel sets it to null.
            if (e.Property == DataContextProperty)
            {
                ViewModel = DataContext as TuningDocumentModel;
            }
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
        {
            var t = (TreeView)sender;
            if (ViewModel != null)
            {
                // The cast throws if the tree holds anything other than ElementModel; a cleared
                // selection passes null through.
                ViewModel.SelectedElement = (ElementModel)t.SelectedItem;
            }
        }

        private void TreeViewItem_Selected(object sender, RoutedEventArgs e)
        {
            var tvi = (TreeViewItem)sender;
            // Selected items that take no hit testing are scrolled into view.
            if (!tvi.IsHitTestVisible)
            {
                tvi.BringIntoView();
            }
        }

        private void ValueText_IsKeyboardFocusedChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        private void ValueText_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focusing a combo box opens its drop-down at once; other senders are ignored.
            if (sender is ComboBox cmb)
                cmb.IsDropDownOpen = true;
        }
    }
}
