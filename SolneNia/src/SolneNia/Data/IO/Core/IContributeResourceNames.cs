namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A resource that can name the resources it lists (the warehouse calls LoadNames when it opens
    /// one).
    /// </summary>
    public interface IContributeResourceNames
    {
        void LoadNames();
    }
}
