namespace SolneNia.Data.IO.Package;

/// <summary>
/// Carries the package that failed the check, so callers can report which one.
/// </summary>
public class NotASimsPackageException : Exception
{
    public IDBPFPackage Package { get; set; }
}
