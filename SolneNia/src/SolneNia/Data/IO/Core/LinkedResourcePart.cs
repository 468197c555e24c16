using SolneNia.Data.IO.Core;
using System.IO;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// Part of a LinkedResource
    /// </summary>
    public abstract class LinkedResourcePart : DataObject
    {
        /// <summary>
        /// Read the data from a stream
        /// </summary>
        /// <remarks>The list of resources is provided so additional external resources can be added if necessary</remarks>
        /// <param name="s">Stream containing data</param>
        /// <param name="resources">The other resources referenced by this one</param>
        public abstract void Read(Stream s, IReferenceList resources);

        /// <summary>
        /// Write the data to a stream
        /// </summary>
        /// <param name="s">Stream to write to</param>
        /// <param name="resources">Resources referenced in my parent</param>
        public abstract void Write(Stream s, IReferenceList resources);
    }
}
