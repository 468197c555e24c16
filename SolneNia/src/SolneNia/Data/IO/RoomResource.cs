using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

/// <summary>
/// A tray room file (file suffix "room"); its bytes are kept as they are.
/// </summary>
public class RoomResource : BasicResource
{
    // Unverified: this type id is known nowhere in the tree.
    public static new uint Type = 0x370EFD6E;
}
