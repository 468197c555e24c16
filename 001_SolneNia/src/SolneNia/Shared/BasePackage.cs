// The package type that BRADATOProtoBuf.Tag names; nothing reads a member of it.
namespace SolneNia.Shared;

/// <summary>
/// The package a contract was read from, as held in <see cref="BRADATOProtoBuf.Tag"/>.
/// </summary>
public class BasePackage
{
}
