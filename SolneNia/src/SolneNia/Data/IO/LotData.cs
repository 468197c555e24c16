using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

/// <summary>
/// The base of a lot's data blocks, beside ObjectData and ObjectManagerData; the JSON export writes
/// each by its runtime type (Shared/LotDataSerializer).
/// </summary>
public abstract class LotData : Serializable
{
}
