using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using SolneNia.Util;

namespace SolneNia.Data.IO.World.Architecture;

public class WorldLotArchitectureResource : PackedResource, IDisplayName
{
    public WorldLotArchitectureResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Static and writable, so the parameterless constructor uses whatever value it holds at
    /// construction time.
    /// </summary>
    public static uint Type = 0x12952634;

    #region Fields

    private RecordBundle _recordBundle = new RecordBundle(new ArchitectureResourceFactory());

    #endregion

    public WorldLotArchitectureResource(IResourceKey key) : base(key)
    {
    }

    public RecordBundle RecordBundle
    {
        get => _recordBundle;
        set
        {
            // Assigning the same bundle does not mark the resource changed or raise notifications.
            if (Equals(_recordBundle, value))
            {
                return;
            }

            _recordBundle = value;
            IsChanged = true;
            // DisplayName is derived from the bundle, so it is notified too.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(RecordBundle));
        }
    }

    public string DisplayName
    {
        get
        {
            var s = "";
            if (string.IsNullOrWhiteSpace(s))
            {
                s = RecordBundle.GetArchitectureSummary();
            }

            return s;
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryReader(stream);

        // The payload has an Int32 length prefix; ReadBytes returns fewer bytes at end of stream,
        // so a short payload reaches the bundle reader unfilled.
        var len = reader.ReadInt32();
        RecordBundle.Read(new MemoryStream(reader.ReadBytes(len)));
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        // The bundle is buffered first because its length must be written before its bytes.
        using (var ms = new MemoryStream())
        {
            RecordBundle.Write(ms);
            ms.Position = 0;
            writer.Write((uint)ms.Length);
            ms.CopyTo(stream);
        }
    }
}
