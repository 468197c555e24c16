/*
 * Models a buy/build catalog resource holding common swatch data, aural materials and two model
 * keys. Read and Write handle the same sequence: a version, the common block, the aural materials,
 * then both model keys in ITG form. The property setters set IsChanged and raise a change
 * notification only when the new value differs. The preview texture key comes from the thumbnail
 * instance.
 */
using System.IO;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// Represents a ModularPieceCatalogResource (0xA0451CBD) resource.
    /// </summary>
    public class ModularPieceCatalogResource : BuyBuildSwatchResource, ITexturePreview
    {
        /// <summary>
        /// Builds a key from the static Type value and hands it to the key constructor.
        /// </summary>
        public ModularPieceCatalogResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// These fields start non-null because Read fills the existing objects in place instead of
        /// replacing them.
        /// </summary>
        AuralMaterials aural = new AuralMaterials();
        ResourceKey ml1 = new ResourceKey();
        ResourceKey ml2 = new ResourceKey();

        public ModularPieceCatalogResource(IResourceKey key) : base(key)
        {
        }

        public AuralMaterials AuralMaterials
        {
            get { return aural; }
            set
            {
                // Skipping equal values keeps IsChanged false when nothing actually changed.
                if (Equals(aural, value)) return;
                aural = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AuralMaterials));
            }
        }
        public ResourceKey ModelKey1
        {
            get { return ml1; }
            set
            {
                if (Equals(ml1, value)) return;
                ml1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey1));
            }
        }
        public ResourceKey ModelKey2
        {
            get { return ml2; }
            set
            {
                if (Equals(ml2, value)) return;
                ml2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey2));
            }
        }

        public IResourceKey PreviewTexture
        {
            get
            {
                // The preview key is a new key on each call, built from the DST image type, group
                // 0 and the thumbnail instance.
                return new ResourceKey(DSTImageResource.Type, 0u, ThumbnailInstance);
            }
        }

        /// <summary>
        /// Reads the resource data from the input stream.
        /// </summary>
        /// <param name="stream">The input data stream.</param>
        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            //version 4u
            Version = br.ReadUInt32();
            this.CheckVersion(4u, 0u);

            // The common block and aural materials read from the raw stream, while the model keys
            // go through the wrapper.
            Common.Read(stream);
            AuralMaterials.Read(stream);

            ModelKey1.ReadITG(br);
            ModelKey2.ReadITG(br);

            // Jumping to the end leaves any trailing bytes unread but marks the stream as
            // consumed.
            stream.Position = stream.Length;
        }

        /// <summary>
        /// Writes the resource data to the output stream.
        /// </summary>
        /// <param name="stream">The output data stream.</param>
        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            //version 4u
            bw.Write(Version);

            // Must mirror Read's order exactly or a written resource won't read back.
            Common.Write(stream);
            AuralMaterials.Write(stream);

            ModelKey1.WriteITG(bw);
            ModelKey2.WriteITG(bw);
        }

        public static uint Type = 0xA0451CBD;
    }
}
