/*
 * Coordinates tag editing for swatches. It exposes the selected swatch and all swatches, the
 * owning window, the local DBPF package, the resource type id and .NET type, and both the
 * categories shown and those available.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SolneNia.ViewModels
{
    public interface ITagManager : INotifyPropertyChanged
    {
        IWindow Window { get; }
        ISwatchResource SelectedSwatch { get; }
        IEnumerable<ISwatchResource> Swatches { get; }
        IDBPFPackage LocalPackage { get; }
        uint TypeId { get; }
        Type Type { get; }

        IList<ITagEditorCategory> Categories { get; }
        IEnumerable<ITagEditorCategory> AvailableCategories { get; }
    }
}
