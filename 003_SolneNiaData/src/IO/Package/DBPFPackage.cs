/*
 * Defines the exception for a package that fails to load, whose message names the file, and the
 * event data that carries an updated packed resource.
 */
using System;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;

namespace SolneNia.Data.IO.Package {
	public class PackageLoadException : Exception {
		DBPFPackage package;
		public PackageLoadException(DBPFPackage package, Exception innerException = null) : this(package.Filename, innerException) { }
		/// <summary>
		/// The base gets an empty message; the overridden Message builds "Failed to load
		/// &lt;filename&gt;" from the stored name instead.
		/// </summary>
		public PackageLoadException(string package, Exception innerException = null) : base("", innerException) {
			filename = package;
		}
		public override string Message {
			get {
				return string.Format("Failed to load {0}", filename);
			}
		}

		public string filename;
	}

	public class ResourceUpdatedEventArgs : EventArgs {

		public ResourceUpdatedEventArgs(IPackedResource resource) {
			Resource = resource;
		}

		public IPackedResource Resource { get; set; }
	}
}
