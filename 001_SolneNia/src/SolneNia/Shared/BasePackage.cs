namespace SolneNia.Shared;

/// <summary>
/// The package a contract was read from, as held in <see cref="BRADATOProtoBuf.Tag"/>.
/// </summary>
public class BasePackage
{
}
