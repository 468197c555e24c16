/*
 * Holds a live-event resource of unrecognized type as editable hex text. It uses the same version,
 * length and xorshift layout as the typed resources, but keeps the decoded bytes as an uppercase
 * hex string instead of a protobuf message.
 */
using System;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public class UnknownLiveEventResource : BasicResource
{
    private uint _version;

    private string _data = "";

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
            IsChanged = true;
            OnPropertyChanged("Version");
        }
    }

    public string EventData
    {
        get => _data;
        set
        {
            if (string.Equals(_data, value, StringComparison.Ordinal))
            {
                return;
            }

            _data = value;
            IsChanged = true;
            OnPropertyChanged("EventData");
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryReader(stream);
        Version = reader.ReadUInt32();
        var size = reader.ReadInt32();
        var bytes = reader.ReadBytes(size);
        BRADATO.CryptoUtil.xorshift(bytes, BRADATO.CryptoUtil.EAKey1);
        // Each byte becomes two uppercase hex digits, so bytes 0A and FF give "0AFF".
        EventData = string.Join("", bytes.Select(x => $"{x:X2}"));
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        writer.Write(Version);
        // Pairs of characters are parsed back to bytes; an odd-length string drops its last
        // character, and a non-hex pair makes Convert.ToByte throw.
        var bytes = Enumerable.Range(0, EventData.Length / 2)
            .Select(i => Convert.ToByte(EventData.Substring(2 * i, 2), 16)).ToArray();
        BRADATO.CryptoUtil.xorshift(bytes, BRADATO.CryptoUtil.EAKey1);
        writer.Write(bytes.Length);
        writer.Write(bytes, 0, bytes.Length);
    }
}
