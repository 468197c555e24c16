namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A placeholder for resources that we don't know about
    /// </summary>
    public class BrokenResourceReference : ExternalResource
    {
        /// <summary>
        /// Carries only a key, so reading or writing it throws like any external resource.
        /// </summary>
        public BrokenResourceReference() : base()
        {
        }
    }
}
