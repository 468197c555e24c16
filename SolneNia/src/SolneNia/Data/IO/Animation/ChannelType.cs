namespace SolneNia.Data.IO.Animation;

/// <summary>
/// The stored one-byte code of a clip channel's frame data format. Only the code is kept; a channel
/// writes back the byte it read.
/// </summary>
public enum ChannelType : byte
{
    None = 0
}

/// <summary>
/// The stored one-byte code of the part of its target a clip channel drives. Only the code is
/// kept; a channel writes back the byte it read.
/// </summary>
public enum SubTargetType : byte
{
    None = 0
}
