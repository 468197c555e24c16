using ProtoBuf;

namespace EA.Draneto.CAS;

/// <summary>
/// Category of a sim's outfit; the users only cast stored category numbers to it.
/// </summary>
[ProtoContract]
public enum OutfitCategory
{
}
