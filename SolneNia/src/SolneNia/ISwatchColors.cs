/*
 * Holds a list of swatch colors and raises change notifications for it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Media;

namespace SolneNia;

public interface ISwatchColors : INotifyPropertyChanged
{
    List<Color> SwatchColors { get; set; }
}
