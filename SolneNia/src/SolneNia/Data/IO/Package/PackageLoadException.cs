/*
 * Reports a failure to load a package, keeping the file name and any inner exception. Message is
 * always built from that file name.
 */
using System;

namespace SolneNia.Data.IO.Package {
    public class PackageLoadException: Exception {
        public string filename;

        public PackageLoadException(IDBPFPackage package, Exception innerException=null)
            : this(package.Filename, innerException) { }
        public PackageLoadException(string package, Exception innerException=null)
            : base("", innerException) {
            filename = package;
        }
        public override string Message => $"Failed to load {filename}";
    }
}
