/*
 * Exposes whether a catalog picker finished with a true result.
 */
namespace SolneNia;

public interface ICatalogPickerResult
{
    bool Result { get; }
}
