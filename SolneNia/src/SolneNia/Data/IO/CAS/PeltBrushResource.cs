/*
 * Holds a pelt brush record and converts it to and from a binary stream. Read takes the leading
 * version, hands it to CheckVersion, then fills each field through its setter in stream order.
 * Write emits the same order from the current properties, so the stored Version decides whether
 * the two trailing fields appear. Every setter skips equal values, sets IsChanged and raises
 * notifications, including for the display name and preview members built from its value.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Locale;
using System.Linq;

namespace SolneNia.Data.IO.CAS
{
    public class PeltBrushResource : PackedResource, IVersionResource, IDisplayName, ITexturePreview
    {
        public static uint Type = 0x9D7E7558;

        private const uint PreHobbiesVersion = 6;
        /// <summary>
        /// Streams at this version or above carry GameplayLockedDescriptionKey and U1 after F5.
        /// </summary>
        private const uint HobbiesVersion = 8;
        private const uint MaxVersion = 8;
        public PeltBrushResource(IResourceKey key)
            : base(key)
        {
            // Because Write chooses fields by Version, a newly created brush is written in the
            // newest layout with both trailing fields.
            Version = MaxVersion; // Set our internal version to our max (for creation purposes)
        }
        public PeltBrushResource()
            : this(new ResourceKey(Type))
        {

        }
        #region scalars
        private ulong brushImageKey;
        /// <summary>
        /// Also notifies the explicitly implemented preview by its interface-qualified name, since
        /// the preview is chosen from this key and ThumbnailKey.
        /// </summary>
        public ulong BrushImageKey { get => brushImageKey; set { if (brushImageKey == value) return; brushImageKey = value; IsChanged = true; OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture"); OnPropertyChanged(); } }

        private ulong thumbnailKey;
        public ulong ThumbnailKey { get => thumbnailKey; set { if (thumbnailKey == value) return; thumbnailKey = value; IsChanged = true; OnPropertyChanged("SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture"); OnPropertyChanged(); } }

        private byte b1;
        public byte B1 { get => b1; set { if (b1 == value) return; b1 = value; IsChanged = true; OnPropertyChanged(nameof(DisplayName)); OnPropertyChanged(); } }
        private float f1;
        public float F1 { get => f1; set { if (f1 == value) return; f1 = value; IsChanged = true; OnPropertyChanged(); } }
        private float f2;
        public float F2 { get => f2; set { if (f2 == value) return; f2 = value; IsChanged = true; OnPropertyChanged(); } }
        private float f3;
        public float F3 { get => f3; set { if (f3 == value) return; f3 = value; IsChanged = true; OnPropertyChanged(); } }
        private float f4;
        public float F4 { get => f4; set { if (f4 == value) return; f4 = value; IsChanged = true; OnPropertyChanged(); } }
        private float f5;
        public float F5 { get => f5; set { if (f5 == value) return; f5 = value; IsChanged = true; OnPropertyChanged(); } }
        private uint version;
        public uint Version { get => version; set { if (version == value) return; version = value; IsChanged = true; OnPropertyChanged(); } }

        private uint gameplayLockedDescriptionKey;
        public uint GameplayLockedDescriptionKey
        {
            get => gameplayLockedDescriptionKey;
            set
            {
                if (gameplayLockedDescriptionKey == value)
                    return;

                gameplayLockedDescriptionKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GameplayLockedDescriptionText));
                OnPropertyChanged();
            }
        }

        private uint u1;
        public uint U1
        {
            get => u1;
            // Only Read assigns U1, so it passes from stream to Write unchanged.
            private set
            {
                if (u1 == value)
                    return;

                u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        #endregion
        public string GameplayLockedDescriptionText => StringTableCache.Default.GetValue(GameplayLockedDescriptionKey);
        #region IO
        public override void Read(System.IO.Stream stream)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            Version = s.ReadUInt32(); // Set the internal version so our resource fields will read correctly
            // Version is assigned first so this check sees the stream's value before any field is
            // read.
            this.CheckVersion(MaxVersion);

            // Fields load through their setters, so any value that differs from the current one
            // sets IsChanged as it is read.
            BrushImageKey = s.ReadUInt64();
            ThumbnailKey = s.ReadUInt64();
            B1 = s.ReadByte();
            F1 = s.ReadFloat();
            F2 = s.ReadFloat();
            F3 = s.ReadFloat();
            F4 = s.ReadFloat();
            F5 = s.ReadFloat();

            // A version 6 stream stops after F5 and leaves both fields as they were; version 8
            // reads two more uints.
            if (Version >= HobbiesVersion)
            {
                GameplayLockedDescriptionKey = s.ReadUInt32();
                U1 = s.ReadUInt32();
            }
        }

        public override void Write(System.IO.Stream stream)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(BrushImageKey);
            s.Write(ThumbnailKey);
            s.Write(B1);
            s.Write(F1);
            s.Write(F2);
            s.Write(F3);
            s.Write(F4);
            s.Write(F5);

            // Mirrors Read, so a brush loaded at version 6 is written back without these fields
            // whatever they hold.
            if (Version >= HobbiesVersion)
            {
                s.Write(GameplayLockedDescriptionKey);
                s.Write(U1);
            }

        }
        #endregion
        #region IDisplayName
        /// <summary>
        /// B1 as two uppercase hex digits, e.g. B1 = 10 gives PeltBrush_Type0A.
        /// </summary>
        public string DisplayName => $"PeltBrush_Type{B1:X2}";
        #endregion
        #region ITexturePreview
        /// <summary>
        /// Both keys use the DST image type and group 0; the stable descending sort puts a nonzero
        /// thumbnail first, falls back to the brush image when only it is set, and returns the
        /// thumbnail key when both are zero.
        /// </summary>
        IResourceKey ITexturePreview.PreviewTexture => new[]{new ResourceKey(Images.DSTImageResource.Type,0,ThumbnailKey), new ResourceKey(Images.DSTImageResource.Type,0, BrushImageKey) }.OrderByDescending(x=>x.Instance!=0).FirstOrDefault();
        #endregion
    }
}
