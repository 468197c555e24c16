// LotData: the base of a lot's data blocks, beside ObjectData and ObjectManagerData; the JSON
// export writes each by its runtime type (Shared/LotDataSerializer).
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public abstract class LotData : Serializable
{
}
