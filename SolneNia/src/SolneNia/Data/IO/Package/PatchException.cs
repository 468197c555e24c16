/*
 * A PackageLoadException subtype built from a package object or a package string, optionally
 * wrapping the exception that caused it.
 */
using System;

namespace SolneNia.Data.IO.Package
{
	public class PatchException : PackageLoadException
    {
		public PatchException(DBPFPackage package, Exception innerException = null) : base(package, innerException)
		{
            
		}
        public PatchException(string package, Exception innerException = null) : base(package, innerException)
		{
            
		}
	}
}
