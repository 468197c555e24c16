/*
 * Exception that keeps the versioned resource it concerns in Resource, and sets no message of its
 * own.
 */
using System;

namespace SolneNia.Data.IO.Core
{
    public class UnsupportedResourceVersionException : Exception
    {
        public UnsupportedResourceVersionException(IVersionResource r)
        {
            Resource = r;
        }

        public IVersionResource Resource { get; set; }
    }
}
