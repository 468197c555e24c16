using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.CAS;

// The outfit category that OutfitEntry and SimInfoResource cast outfit categories to, written from those users.

/// <summary>
/// Category of a sim's outfit; the users only cast stored category numbers to it.
/// </summary>
[ProtoContract]
public enum OutfitCategory
{
}
