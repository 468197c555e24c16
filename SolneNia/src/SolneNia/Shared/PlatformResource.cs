/*
 * Reads and writes a version-7 platform swatch-variant record. Both directions use the same order:
 * the shared Common block, a trim key, a material variant, a model key, a prototype id, a
 * byte-counted list of swatch colours, and U2. Setters skip unchanged values; otherwise they set
 * IsChanged and raise a notification. AllModels exposes the single model key.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Shared;

public class PlatformResource : BuyBuildSwatchVariantResource, IBuildTrim
{
    /// <summary>
    /// new hides the base class's Type, so this resource gets its own type id.
    /// </summary>
    public new static uint Type = 0x99C07284;

    private IResourceKey mModelKey;

    private uint mU2;

    private IResourceKey mTrimKey;

    private uint mMaterialVariant;

    public PlatformResource() : this( new ResourceKey( Type ) )
    {
    }

    public PlatformResource( IResourceKey key ) : base( key )
    {
        // The keys are created here because Read reads into the existing key objects rather than
        // assigning new ones.
        Version = 7;
        TrimKey = new ResourceKey();
        ModelKey = new ResourceKey();
    }

    public IResourceKey ModelKey
    {
        get => mModelKey;
        set
        {
            if(Equals( mModelKey, value ))
            {
                return;
            }
            mModelKey = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public uint U2
    {
        get => mU2;
        set
        {
            if( mU2 == value )
            {
                return;
            }
            mU2 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public IResourceKey TrimKey
    {
        get => mTrimKey;
        set
        {
            if(Equals( mTrimKey, value ))
            {
                return;
            }
            mTrimKey = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override uint MaterialVariant
    {
        get => mMaterialVariant;
        set
        {
            if( mMaterialVariant == value )
            {
                return;
            }
            mMaterialVariant = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public override void Read( Stream stream )
    {
        var wrapper = new BinaryStreamWrapper( stream );
        Version = wrapper.ReadUInt32();
        this.CheckVersion( 7u );
        Common.Read( stream );
        wrapper.ReadITG( TrimKey );
        MaterialVariant = wrapper.ReadUInt32();
        wrapper.ReadITG( ModelKey );
        PrototypeId = wrapper.ReadUInt64();
        // Swatch colours are appended to the current list. The count is a single byte, so at most
        // 255 colours come back intact after a trip through Write.
        var swatches = wrapper.ReadByte();
        for( var i = 0; i < swatches; i++ )
        {
            SwatchColors.Add( wrapper.ReadColor() );
        }
        U2 = wrapper.ReadUInt32();
    }

    public override void Write( Stream stream )
    {
        var wrapper = new BinaryStreamWrapper( stream );
        wrapper.Write( Version );
        Common.Write( stream );
        wrapper.WriteITG( TrimKey );
        wrapper.Write( MaterialVariant );
        wrapper.WriteITG( ModelKey );
        wrapper.Write( PrototypeId );
        // The count byte must match the colours that follow, since Read uses it to know how many
        // to take before U2.
        wrapper.Write( (byte)SwatchColors.Count );
        foreach( var color in SwatchColors )
        {
            wrapper.Write( color );
        }
        wrapper.Write( U2 );
    }

    public IEnumerable<IResourceKey> AllModels()
    {
        // Always a single entry, even when ModelKey is still the key created in the constructor.
        return new[] { ModelKey };
    }
}
