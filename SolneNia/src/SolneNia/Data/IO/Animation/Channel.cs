/*
 * Holds one animation channel's 16-byte header (target id, offset, scale, frame count and two
 * one-byte type codes) and reads or writes it in that fixed order with BinaryReader and
 * BinaryWriter, which are little-endian. Every property setter raises a change notification.
 * FrameData is not part of that header: Channel never reads or writes it, and the owning clip
 * fills and emits it separately.
 */
using System.IO;
using SolneNia.Cache;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.Animation;

public class Channel : Serializable
{
    /// <summary>
    /// Raw frame bytes for this channel, assigned by the owning clip after all channel headers are
    /// read; Read and Write here leave it alone.
    /// </summary>
    private byte[] _frameData;
    private SubTargetType _channelSubTarget;
    private ChannelType _channelType;
    private ushort _frameCount;
    private float _scale;
    private float _offset;
    private uint _target;

    public byte[] FrameData
    {
        get => _frameData;
        set
        {
            _frameData = value;
            OnPropertyChanged(nameof(FrameData));
        }
    }

    public SubTargetType ChannelSubTarget
    {
        get => _channelSubTarget;
        set
        {
            _channelSubTarget = value;
            OnPropertyChanged(nameof(ChannelSubTarget));
        }
    }

    public ChannelType ChannelType
    {
        get => _channelType;
        set
        {
            _channelType = value;
            OnPropertyChanged(nameof(ChannelType));
        }
    }

    public ushort FrameCount
    {
        get => _frameCount;
        set
        {
            _frameCount = value;
            OnPropertyChanged(nameof(FrameCount));
        }
    }

    public float Scale
    {
        get => _scale;
        set
        {
            _scale = value;
            OnPropertyChanged(nameof(Scale));
        }
    }

    public float Offset
    {
        get => _offset;
        set
        {
            _offset = value;
            OnPropertyChanged(nameof(Offset));
        }
    }

    public uint Target
    {
        get => _target;
        set
        {
            _target = value;
            OnPropertyChanged(nameof(Target));
        }
    }

    public override string ToString()
    {
        // The label is the looked-up bone name. When that is null, empty or whitespace, the target
        // is shown as eight uppercase hex digits instead, so 0x1A2B gives "00001A2B". The
        // subtarget name is then appended after a space.
        string result = BoneNameProvider.LookupBone(Target);
        if (string.IsNullOrWhiteSpace(result))
        {
            result = Target.ToString("X8");
        }

        return $"{result} {ChannelSubTarget}";
    }

    public override void Read(Stream stream)
    {
        // Consumes exactly 4+4+4+2+1+1 = 16 bytes. The clip's channel-count bound and its
        // frame-data layout depend on that size, so this field order must stay identical to Write.
        BinaryReader reader = new BinaryReader(stream);
        Target = reader.ReadUInt32();
        Offset = reader.ReadSingle();
        Scale = reader.ReadSingle();
        FrameCount = reader.ReadUInt16();
        ChannelType = (ChannelType)reader.ReadByte();
        ChannelSubTarget = (SubTargetType)reader.ReadByte();
    }

    public override void Write(Stream stream)
    {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(Target);
        writer.Write(Offset);
        writer.Write(Scale);
        writer.Write(FrameCount);
        writer.Write((byte)ChannelType);
        writer.Write((byte)ChannelSubTarget);
    }
}
