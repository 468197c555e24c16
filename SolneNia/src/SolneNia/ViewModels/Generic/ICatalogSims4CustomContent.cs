namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// A catalog item that comes in swatches (CatalogSims4CustomContent names it; nothing asks for
    /// a member of it).
    /// </summary>
    public interface ICatalogSims4CustomContent
    {
    }
}
