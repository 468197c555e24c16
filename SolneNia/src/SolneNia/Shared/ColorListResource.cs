/*
 * Holds a versioned record of colour pairs and tags, and converts it to and from a binary stream.
 * Read takes these in order: a version number checked against kMaxVersion, the U1 and B1 fields, a
 * count-prefixed list of ColorPair entries, and a count-prefixed list of tags. Write emits the
 * same fields in the same order. Property setters skip unchanged values; otherwise they set
 * IsChanged and raise a change notification. The ITagList members route to list helpers on Tags,
 * so tag edits made through the interface act on the same list that is serialized.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

namespace SolneNia.Shared;

public class ColorListResource : PackedResource, IVersionResource, ITagList
{
    public static uint Type = 0xA7815676;

    private uint mU1;

    private byte mB1;

    private List<ColorPair> mColors = new();
    
    private List<Tag> mTags = new();

    private uint mVersion = 0x3;

    private const uint kMaxVersion = 0x3;

    public ColorListResource(IResourceKey key) : base(key) { }
    
    public ColorListResource() : this(new ResourceKey(Type))
    { }


    public uint U1
    {
        get => mU1;
        set
        {
            if(mU1 == value)
            {
                return;
            }

            mU1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public byte B1
    {
        get => mB1;
        set
        {
            if(mB1 == value)
            {
                return;
            }

            mB1 = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<ColorPair> Colors
    {
        get => mColors;
        set
        {
            // Equals on two lists compares references. Assigning a different list with the same
            // items still counts as a change, while adding items to the current list raises
            // nothing.
            if(Equals(mColors,value))
            {
                return;
            }

            mColors = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<Tag> Tags
    {
        get => mTags;
        set
        {
            if(Equals(mTags,value))
            {
                return;
            }

            mTags = value;
            IsChanged = true;
            // The notification is also raised under the ITagList.Tags name, so observers bound
            // through the interface see the new list.
            OnPropertyChanged("SolneNia.Data.IO.Tags.ITagList.Tags");
            OnPropertyChanged();
        }
    }

    public uint Version
    {
        get => mVersion;
        set
        {
            if(mVersion == value)
            {
                return;
            }

            mVersion = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    
    public override void Read(Stream stream)
    {
        var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );
        // Reading goes through the property setters, so any value that differs from the current
        // one sets IsChanged during loading.
        Version = s.ReadUInt32();
        this.CheckVersion( kMaxVersion );

        U1 = s.ReadUInt32();
        B1 = s.ReadByte();

        {
            // Entries are appended to the current Colors and Tags lists, so the lists must start
            // empty for Read to yield exactly the stored items. A count of zero leaves the lists
            // as they are.
            var count = s.ReadInt32();

            for( var i = 0; i < count; i++ )
            {
                var pair = new ColorPair();
                pair.Read( stream );
                Colors.Add( pair );
            }
        }

        {
            var count = s.ReadUInt32();

            for( var i = 0; i < count; i++ )
            {
                // Each tag is stored as a 16-bit category followed by a 32-bit value.
                Tags.Add( new Tag { Category = (TagCategory)s.ReadUInt16(), TagValue = (TagValue)s.ReadUInt32() } );
            }
        }
    }

    public override void Write(Stream stream)
    {
        var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );

        s.Write( Version );
        s.Write( U1 );
        s.Write( B1 );

        s.Write( Colors.Count );

        foreach( var color in Colors )
        {
            color.Write( stream );
        }

        s.Write( Tags.Count );

        foreach( var t in Tags )
        {
            s.Write( t.CategoryNumber.Value );
            s.Write( t.TagValueNumber.Value );
        }
    }

    IEnumerable<ITagItem> ITagList.Tags => Tags;

    /// <summary>
    /// A null category becomes the default TagCategory value before the tag is added.
    /// </summary>
    bool ITagList.AddTag( TagValue tag, TagCategory? category ) { return Tags.AddTag( category.GetValueOrDefault(), tag ); }

    bool ITagList.HasTag(params TagValue[] tag )
    {
        return Tags.HasTag( tag );
    }

    bool ITagList.RemoveTags(params TagValue[] tag )
    {
        return Tags.RemoveTags( tag );
    }

    public class ColorPair : Serializable
    {
        private Color mColor1;

        private Color mColor2;

        public ColorPair()
        {
            Color1 = new Color();
            Color2 = new Color();
        }

        /// <summary>
        /// Unlike the outer resource, changes to a pair raise a notification but do not set
        /// IsChanged.
        /// </summary>
        public Color Color1
        {
            get => mColor1;
            set
            {
                if(mColor1 == value)
                {
                    return;
                }
                mColor1 = value;
                OnPropertyChanged();
            }
        }

        public Color Color2
        {
            get => mColor2;
            set
            {
                if(mColor2 == value)
                {
                    return;
                }
                mColor2 = value;
                OnPropertyChanged();
            }
        }

        public override void Read( Stream stream )
        {
            var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );
            // One ARGB int each, as the wrapper writes this colour.
            Color1 = Color.FromArgb( s.ReadInt32() );
            Color2 = Color.FromArgb( s.ReadInt32() );
        }

        public override void Write( Stream stream )
        {
            var s = new SolneNia.Data.IO.Util.BinaryStreamWrapper( stream );
            s.Write( Color1 );
            s.Write( Color2 );
        }
    }
}
