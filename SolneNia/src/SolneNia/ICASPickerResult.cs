/*
 * A catalog picker result that also exposes the chosen CAS parts.
 */
using System.Collections.Generic;
using SolneNia.ViewModels;

namespace SolneNia;

public interface ICASPickerResult : ICatalogPickerResult
{
    IEnumerable<ICatalogItem> SelectedParts { get; }
}
