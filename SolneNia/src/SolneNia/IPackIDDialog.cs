/*
 * Modal dialog returning a chosen PackID; a null DialogResult means no result.
 */
using SolneNia.Data.IO.BuyBuild;

namespace SolneNia;

public interface IPackIDDialog : IModal, IHasWindow
{
    PackID SelectedPackID { get; }
    bool? DialogResult { get; }
}
