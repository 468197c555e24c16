/*
 * Parses and rebuilds an animation clip: an 8-byte ASCII tag, a fixed header, a table of channel
 * headers, two zero-terminated ASCII strings, a float palette, then each channel's frame bytes.
 * Read and Write walk that same layout using StreamPtr slots. Four slots follow the counts, and
 * one more is taken just before each channel header; each slot's End is called at a fixed later
 * point. The two methods must keep their Begin and End calls in the same order, or the offsets
 * written by one will not match the positions read by the other. Setters notify only when the
 * value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

public class Clip : Serializable, IVersionResource
{
    /// <summary>
    /// Eight-byte tag, compared with the first eight stream bytes on Read and written back
    /// unchanged on Write.
    /// </summary>
    private const string _S3Clip_ = "_pilC3S_";

    private float[] _f1Palette;
    private string _sourceAssetName;
    private string _name;
    private ObservableCollection<Channel> _channels;
    private ushort _padding;
    private ushort _tickCount;
    private float _tickLength;
    private uint _flags;
    private uint _version;

    /// <summary>
    /// Starts with empty collections and strings, so Write can count channels and palette entries
    /// on a fresh instance.
    /// </summary>
    public Clip()
    {
        Channels = new ObservableCollection<Channel>();
        F1Palette = new float[0];
        Name = string.Empty;
        SourceAssetName = string.Empty;
    }

    public float[] F1Palette
    {
        get => _f1Palette;
        set
        {
            // Arrays compare by reference here, so assigning a new array with identical contents
            // still raises the notification.
            if (Equals(_f1Palette, value))
            {
                return;
            }

            _f1Palette = value;
            OnPropertyChanged(nameof(F1Palette));
        }
    }

    public string SourceAssetName
    {
        get => _sourceAssetName;
        set
        {
            if (string.Equals(_sourceAssetName, value, StringComparison.Ordinal))
            {
                return;
            }

            _sourceAssetName = value;
            OnPropertyChanged(nameof(SourceAssetName));
        }
    }

    public string Name
    {
        get => _name;
        set
        {
            if (string.Equals(_name, value, StringComparison.Ordinal))
            {
                return;
            }

            _name = value;
            OnPropertyChanged(nameof(Name));
        }
    }

    public ObservableCollection<Channel> Channels
    {
        get => _channels;
        set
        {
            if (Equals(_channels, value))
            {
                return;
            }

            _channels = value;
            OnPropertyChanged(nameof(Channels));
        }
    }

    public ushort Padding
    {
        get => _padding;
        set
        {
            if (_padding == value)
            {
                return;
            }

            _padding = value;
            OnPropertyChanged(nameof(Padding));
        }
    }

    public ushort TickCount
    {
        get => _tickCount;
        set
        {
            if (_tickCount == value)
            {
                return;
            }

            _tickCount = value;
            OnPropertyChanged(nameof(TickCount));
        }
    }

    public float TickLength
    {
        get => _tickLength;
        set
        {
            // Float equality: NaN never equals itself, so setting NaN always notifies.
            if (_tickLength == value)
            {
                return;
            }

            _tickLength = value;
            OnPropertyChanged(nameof(TickLength));
        }
    }

    public uint Flags
    {
        get => _flags;
        set
        {
            if (_flags == value)
            {
                return;
            }

            _flags = value;
            OnPropertyChanged(nameof(Flags));
        }
    }

    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value)
            {
                return;
            }

            _version = value;
            OnPropertyChanged(nameof(Version));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);

        string res = Encoding.ASCII.GetString(reader.ReadBytes(8));
        if (res != _S3Clip_)
        {
            throw new InvalidDataException("Not a Sims 4 CLIP");
        }

        Version = reader.ReadUInt32();
        this.CheckVersion(2, 0);
        Flags = reader.ReadUInt32();
        TickLength = reader.ReadSingle();
        TickCount = reader.ReadUInt16();
        Padding = reader.ReadUInt16();
        uint channelCount = reader.ReadUInt32();
        uint f1PaletteCount = reader.ReadUInt32();

        // This is a rough bound checked before any array is sized from the counts. Each channel
        // header takes 16 bytes and each palette entry 4, so with 100 bytes left at most 6
        // channels or 25 palette entries pass, and anything larger throws.
        long remaining = stream.Length - stream.Position;
        if (channelCount > remaining / 16 || f1PaletteCount > remaining / sizeof(float))
        {
            throw new InvalidDataException("Invalid CLIP channel or palette count");
        }

        // The four slots are read back to back right after the counts, in the same order Write
        // reserves them.
        var namePtr = StreamPtr.BeginRead(stream);
        var sourceAssetPtr = StreamPtr.BeginRead(stream);
        var channelPtr = StreamPtr.BeginRead(stream);
        var rawPtr = StreamPtr.BeginRead(stream);
        namePtr.End();
        var offsetPtr = new StreamPtr[channelCount];
        // Cleared so that reading into a reused clip does not append to its old channels.
        Channels.Clear();
        for (int index = 0; index < channelCount; index++)
        {
            // One slot per channel, taken just before that channel's 16-byte header. Its End is
            // called later, just before that channel's frame bytes are read.
            offsetPtr[index] = StreamPtr.BeginRead(stream);
            var channel = new Channel();
            channel.Read(stream);
            Channels.Add(channel);
        }

        channelPtr.End();
        // Both strings are zero-terminated ASCII, matching the ZeroDelimited WriteString calls in
        // Write.
        Name = reader.ReadZDString(Encoding.ASCII, ByteOrder.LittleEndian);
        rawPtr.End();
        SourceAssetName = reader.ReadZDString(Encoding.ASCII, ByteOrder.LittleEndian);
        sourceAssetPtr.End();

        // Palette floats follow the strings directly; their count was already bounded above.
        F1Palette = new float[f1PaletteCount];
        for (int index = 0; index < f1PaletteCount; index++)
        {
            F1Palette[index] = reader.ReadSingle();
        }

        for (int index = 0; index < channelCount; index++)
        {
            offsetPtr[index].End();

            // Each channel's byte count is the gap from the current position to the next channel's
            // slot target, and the last channel takes everything up to the end of the stream. For
            // example, position 200 with the next slot at 260 gives 60 bytes.
            long available = stream.Length - stream.Position;
            long size;
            if (index < channelCount - 1)
            {
                size = offsetPtr[index + 1].AbsoluteOffset() - stream.Position;
            }
            else
            {
                size = available;
            }

            // A negative gap, one running past the stream end, or one too large for ReadBytes' int
            // length throws instead of being read.
            if (size < 0 || size > available || size > int.MaxValue)
            {
                throw new InvalidDataException("Invalid CLIP channel data size");
            }

            Channels[index].FrameData = reader.ReadBytes((int)size);
        }
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        // Writes the same tag and header order as Read: version, flags, tick length, tick count,
        // padding, then both counts.
        writer.Write(Encoding.ASCII.GetBytes(_S3Clip_));

        writer.Write(Version);
        writer.Write(Flags);

        writer.Write(TickLength);
        writer.Write(TickCount);
        writer.Write(Padding);

        uint channelCount = (uint)Channels.Count;
        uint f1PaletteCount = (uint)F1Palette.Length;
        writer.Write(channelCount);
        writer.Write(f1PaletteCount);

        // Slots are reserved in exactly Read's order. Each End is tied to the current stream
        // position, so moving writes relative to the End calls changes what Read finds.
        var namePtr = StreamPtr.BeginWrite(stream);
        var sourceAssetPtr = StreamPtr.BeginWrite(stream);
        var channelPtr = StreamPtr.BeginWrite(stream);
        var rawPtr = StreamPtr.BeginWrite(stream);

        namePtr.End();
        var offsetPtr = new StreamPtr[Channels.Count];
        for (int index = 0; index < Channels.Count; index++)
        {
            offsetPtr[index] = StreamPtr.BeginWrite(stream);
            // Channel.Write emits only the 16-byte header; this channel's frame bytes are written
            // in the final loop.
            Channels[index].Write(stream);
        }

        channelPtr.End();
        writer.WriteString(Name, StringType.ZeroDelimited);
        rawPtr.End();
        writer.WriteString(SourceAssetName, StringType.ZeroDelimited);
        sourceAssetPtr.End();

        foreach (var palette in F1Palette)
        {
            writer.Write(palette);
        }

        // Frame bytes are laid out in channel order with no length field. Read derives each length
        // from the next channel's slot, and gives the last channel whatever follows.
        for (int index = 0; index < Channels.Count; index++)
        {
            offsetPtr[index].End();
            writer.Write(Channels[index].FrameData);
        }
    }
}
