using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO;

/// <summary>
/// One texture set of a sky box texture data resource. Each set starts with its own version word
/// (the resource's old one-set layout is read from the version word on); the rest of a set's layout
/// is not known here.
/// </summary>
public class SkyBoxTextureSet : Serializable
{
    private uint version;

    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;
            version = value;
            OnPropertyChanged(nameof(Version));
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        Version = s.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);
        s.Write(Version);
    }
}
