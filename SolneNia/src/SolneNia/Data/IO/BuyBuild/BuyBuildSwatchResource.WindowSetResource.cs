/*
 * Models a buy/build swatch resource that carries three resource keys, each created with the
 * object catalog type, and serializes them. Read and Write use the same layout: a 32-bit version,
 * the shared Common block, then the keys in the order 1, 2, 3. Each key setter ignores an equal
 * value. Otherwise it stores the key, sets IsChanged and raises a change notification, so edits
 * made through the properties mark the resource as modified.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
///     Represents a Window Set resource.
/// </summary>
public class WindowSetResource : BuyBuildSwatchResource
{
    /// <summary>
    ///     The identifier for Window Sets.
    /// </summary>
    public static uint Type = 2834806039u;

    /// <summary>
    /// The fields are declared in reverse order of the property numbers; only Read and Write decide
    /// the order on the stream.
    /// </summary>
    private IResourceKey windowKey3;

    private IResourceKey windowKey2;

    private IResourceKey windowKey1;

    /// <inheritdoc />
    public WindowSetResource(IResourceKey key) : base(key)
    {
        // These assignments go through the setters, so construction itself sets IsChanged and
        // raises notifications. Read passes these same objects to ReadITG and keeps no return
        // value, so they must exist before Read is called.
        this.WindowKey1 = new ResourceKey(ObjectCatalogResource.Type);
        this.WindowKey2 = new ResourceKey(ObjectCatalogResource.Type);
        this.WindowKey3 = new ResourceKey(ObjectCatalogResource.Type);
    }


    /// <inheritdoc />
    public WindowSetResource() : this(new ResourceKey(WindowSetResource.Type))
    {
    }


    /// <summary>
    ///     Gets or sets the third window used.
    /// </summary>
    public IResourceKey WindowKey3
    {
        get
        {
            return this.windowKey3;
        }

        set
        {
            if (Equals(this.windowKey3, value))
            {
                return;
            }

            this.windowKey3 = value;

            this.IsChanged = true;

            this.OnPropertyChanged("WindowKey3");
        }
    }


    /// <summary>
    ///     Gets or sets the second window used.
    /// </summary>
    public IResourceKey WindowKey2
    {
        get
        {
            return this.windowKey2;
        }

        set
        {
            if (Equals(this.windowKey2, value))
            {
                return;
            }

            this.windowKey2 = value;

            this.IsChanged = true;

            this.OnPropertyChanged("WindowKey2");
        }
    }


    /// <summary>
    ///     Gets or sets the first window used.
    /// </summary>
    public IResourceKey WindowKey1
    {
        get
        {
            return this.windowKey1;
        }

        set
        {
            if (Equals(this.windowKey1, value))
            {
                return;
            }

            this.windowKey1 = value;

            this.IsChanged = true;

            this.OnPropertyChanged("WindowKey1");
        }
    }


    /// <inheritdoc />
    public override void Read(Stream stream)
    {
        BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
        this.Version = s.ReadUInt32();

        this.CheckVersion(1, 0);

        // Common reads from the raw stream at the position left after the version, so it has to
        // come between the version and the keys; Write keeps the same order.
        this.Common.Read(stream);

        s.ReadITG(this.WindowKey1);
        s.ReadITG(this.WindowKey2);
        s.ReadITG(this.WindowKey3);
    }


    /// <inheritdoc />
    public override void Write(Stream stream)
    {
        BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
        s.Write(this.Version);

        this.Common.Write(stream);
        s.WriteITG(this.WindowKey1);
        s.WriteITG(this.WindowKey2);
        s.WriteITG(this.WindowKey3);
    }
}
