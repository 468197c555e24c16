/*
 * Swatch editor with three settable colors, A to C, each with a presence flag and a clear command,
 * plus a separate property-change source.
 */
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
	public interface ISwatchEditor : ISwatchColors
	{
		INotifyPropertyChanged ChangeSource { get; }

		Color ColorA { get; set; }

		Color ColorB { get; set; }

		Color ColorC { get; set; }

		bool HasColorA { get; }

		bool HasColorB { get; }

		bool HasColorC { get; }

		ICommand ClearColorA { get; }

		ICommand ClearColorB { get; }

		ICommand ClearColorC { get; }
	}
}
