using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.World.Architecture;

/// <summary>
/// One build item: an ITG key followed by two uint fields, 4 bytes each.
/// </summary>
public class BuildItemDefinition : Serializable
{
    private IResourceKey _itemKey = new ResourceKey();

    public IResourceKey Key
    {
        get => _itemKey;
        set
        {
            if (Equals(_itemKey, value))
            {
                return;
            }

            _itemKey = value;
            // KeyName depends on Key, so both are notified.
            OnPropertyChanged(nameof(KeyName));
            OnPropertyChanged(nameof(Key));
        }
    }

    private uint u1;
    private uint u2;

    public uint U1
    {
        get => u1;
        set
        {
            if (u1 == value)
            {
                return;
            }

            u1 = value;
            OnPropertyChanged(nameof(U1));
        }
    }

    public uint U2
    {
        get => u2;
        set
        {
            if (u2 == value)
            {
                return;
            }

            u2 = value;
            OnPropertyChanged(nameof(U2));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);
        // Fills the existing key object in place and does not replace it, so no Key change
        // notification is raised.
        reader.ReadITG(Key);
        U1 = reader.ReadUInt32();
        U2 = reader.ReadUInt32();
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.WriteITG(Key);
        writer.Write(U1);
        writer.Write(U2);
    }

    /// <summary>
    /// Uses group 0 whatever Key.Group holds.
    /// </summary>
    public string KeyName => BRADATO.ResourceNameCache.Default.GetNonGeneric(Key.Type, Key.Instance, 0);

    public override string ToString()
    {
        // Falls back to the raw key when the name cache has no name.
        return
            $"{U1}-{U2}-{(string.IsNullOrWhiteSpace(KeyName) ? Key.ToString() : KeyName)}";
    }
}
