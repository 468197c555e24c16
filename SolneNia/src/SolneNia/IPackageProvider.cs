/*
 * Exposes the DBPF package currently open for other components to use.
 */
using SolneNia.Data.IO.Package;

namespace SolneNia;

public interface IPackageProvider
{
    IDBPFPackage CurrentPackage { get; }
}
