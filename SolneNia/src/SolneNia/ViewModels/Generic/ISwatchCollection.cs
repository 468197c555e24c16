/*
 * Bindable swatch list: an untyped IList of swatches, a separate collection-change source, the
 * selected swatch editor, and add and remove commands with a CanRemoveSwatch flag.
 */
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
	public interface ISwatchCollection : INotifyPropertyChanged
	{
		ISwatchEditor SelectedSwatch { get; set; }

		INotifyCollectionChanged SwatchesChanged { get; }

		IList Swatches { get; }

		ICommand AddSwatchCommand { get; }

		ICommand RemoveSwatchCommand { get; }

		bool CanRemoveSwatch { get; }
	}
}
