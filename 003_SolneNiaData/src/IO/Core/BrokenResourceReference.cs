namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// Represents a link to another resource, where that link is broken.
    /// </summary>
    public class BrokenResourceReference : ExternalResource
    {
        /// <summary>
        /// Holds only a key, and inherits the ExternalResource behaviour that refuses to read or
        /// write.
        /// </summary>
        public BrokenResourceReference()
        {

        }
    }
}
