namespace SolneNia.Shared;

/// <summary>
/// The package a contract was read from, as held in <see cref="BRADATOProtoBuf.Tag"/>.
/// Nothing reads a member of it.
/// </summary>
public class BasePackage
{
}
