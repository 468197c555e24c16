/*
 * Code-behind that filters the tuning item list by display name as the user types in the filter
 * box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using SolneNia.TuningEditor.Models;

namespace SolneNia.TuningEditor.UI
{
    public partial class PackageTuningEditor : UserControl
    {
        public PackageTuningEditor()
        {
            InitializeComponent();
        }

        public TuningEditorModel ViewModel => DataContext as TuningEditorModel;

        /// <summary>
        /// The default view of the list's ItemsSource, cast to ListCollectionView; the cast throws
        /// if the view is of another kind.
        /// </summary>
        public ListCollectionView TuningItemCollectionView
        {
            get
            {
                ListCollectionView coll = (ListCollectionView)CollectionViewSource.GetDefaultView(ItemListBox.ItemsSource);
                return coll;
            }
        }

        private void ItemFilter_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            TuningItemCollectionView.Refresh();
        }

        /// <summary>
        /// Blank or whitespace input accepts every item; otherwise the display name must contain
        /// the text, ignoring case, e.g. "buff" accepts "Mood_Buff".
        /// </summary>
        private void TuningItemFilter(object sender, FilterEventArgs e)
        {
            var item = (TuningEditorItem)e.Item;
            string input = ItemFilterTextBox.Text;
            e.Accepted = string.IsNullOrWhiteSpace(input) || item.DisplayName.Contains(input, StringComparison.OrdinalIgnoreCase);
        }
    }
}
