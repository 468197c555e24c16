namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A resource whose data starts with a format version, and the check its Read makes against the
    /// versions it knows.
    /// </summary>
    public interface IVersionResource
    {
        uint Version { get; }
    }

    public static class VersionResourceExtensions
    {
        /// <summary>
        /// Throws UnsupportedResourceVersionException when the version read lies outside
        /// minVersion..maxVersion.
        /// </summary>
        public static void CheckVersion(this IVersionResource resource, uint maxVersion, uint minVersion = 0)
        {
            if (resource.Version > maxVersion || resource.Version < minVersion)
            {
                throw new UnsupportedResourceVersionException(resource);
            }
        }
    }
}
