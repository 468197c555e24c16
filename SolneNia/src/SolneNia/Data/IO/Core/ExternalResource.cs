using System;
using System.IO;

namespace SolneNia.Data.IO.Core
{
    /// <summary>
    /// A subclass of resource wrapper that allows you to keep a reference without importing the whole file
    /// </summary>
    public class ExternalResource : PackedResource
    {
        public ExternalResource() : this(0)
        {
        }

        public ExternalResource(IResourceKey key) : base(key)
        {
        }

        public ExternalResource(uint type) : base(type)
        {
        }

        /// <summary>
        /// A null key prints as an empty string rather than throwing.
        /// </summary>
        public override string ToString()
        {
            if (Key != null)
                return Key.ToString();
            else
                return "";
        }

        /// <summary>
        /// We have no data, so we can't do this
        /// </summary>
        /// <param name="stream">The stream to read from</param>
        /// <exception cref="NotImplementedException">Always; reading data is not part of external resources</exception>
        public override void Read(Stream stream)
        {
            // These resources hold only a key; code reading a package must not call this.
            throw new NotImplementedException();
        }

        /// <summary>
        /// We have no data, so we can't do this
        /// </summary>
        /// <param name="stream">The stream to write to</param>
        /// <exception cref="NotImplementedException">Always; writing data is not part of external resources</exception>
        public override void Write(Stream stream)
        {
            // Saving must skip external resources, since writing them always throws.
            throw new NotImplementedException();
        }
    }
}
