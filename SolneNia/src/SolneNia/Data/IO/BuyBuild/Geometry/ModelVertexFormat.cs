/*
 * Describes how one vertex is laid out in a vertex buffer, as an ordered list of declarations plus
 * the total stride. Each declaration gives an element's usage, usage index, storage format and
 * byte offset. ReadData and WriteData carry the layout as a tagged block: version, stride,
 * declaration count and an extended flag, then each declaration's four fields. Those fields are
 * 32-bit values when the flag is set and single bytes otherwise. AddDeclaration builds a layout by
 * appending elements at the current stride, and the static defaults use it for the shadow-mesh
 * layouts that DefaultForMesh picks between by material shader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class ModelVertexFormat : InternalLinkedResource
    {
        private int stride;

        private uint version;

        private bool is_extended_format;

        private List<ModelVertexDeclaration> declarations;

        /// <summary>
        /// Resource type used for the key when the parameterless constructor is called.
        /// </summary>
        public static uint Type = 0x1D0E723u;

        public int Stride
        {
            get { return stride; }
            set
            {
                if (value == stride) return;
                stride = value;
                OnPropertyChanged("Stride");
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (value == version) return;
                version = value;
                OnPropertyChanged("Version");
            }
        }

        public bool IsExtendedFormat
        {
            get { return is_extended_format; }
            set
            {
                if (value.Equals(is_extended_format)) return;
                is_extended_format = value;
                OnPropertyChanged("IsExtendedFormat");
            }
        }

        public List<ModelVertexDeclaration> Declarations
        {
            get { return declarations; }
            set
            {
                if (Equals(value, declarations)) return;
                declarations = value;
                OnPropertyChanged("Declarations");
            }
        }

        protected override string Tag
        {
            get { return "VRTF"; }
        }

        public ModelVertexFormat(IResourceKey key)
            : base(key)
        {
            // A new layout starts at version 2 with no declarations and a stride of 0, ready for
            // AddDeclaration.
            version = 2;
            declarations = new List<ModelVertexDeclaration>();
        }

        public ModelVertexFormat()
            : this(new ResourceKey(Type))
        {
        }

        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper io = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            io.Write(version);
            io.Write(stride);
            io.Write(declarations.Count);
            // The flag is stored as a 32-bit integer, 1 or 0, and ReadData treats any nonzero
            // value as true.
            io.Write(is_extended_format ? (int)1 : (int)0);
            foreach (var declaration in declarations)
            {
                // The flag written above decides the width of every field below, so ReadData can
                // pick the matching branch.
                if (is_extended_format)
                {
                    io.Write((uint)declaration.Usage);
                    io.Write((uint)declaration.UsageIndex);
                    io.Write((uint)declaration.Format);
                    io.Write((uint)declaration.Offset);
                }
                else
                {
                    // Compact form: each field is cast to a single byte, so values must fit in 0
                    // to 255 to survive a round trip.
                    io.Write((byte)declaration.Usage);
                    io.Write((byte)declaration.UsageIndex);
                    io.Write((byte)declaration.Format);
                    io.Write((byte)declaration.Offset);
                }
            }
        }

        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper io = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = io.ReadUInt32();
            stride = io.ReadInt32();
            int count = io.ReadInt32();
            // Must be read before the loop, since it selects 4-byte or 1-byte fields for every
            // declaration.
            is_extended_format = io.ReadUInt32() != 0;
            // Replaces any previous list rather than appending to it.
            declarations = new List<ModelVertexDeclaration>();
            for (int ii = 0; ii < count; ii++)
            {
                ModelVertexDeclaration declaration = new ModelVertexDeclaration();
                if (is_extended_format)
                {
                    declaration.Usage = (ModelVertexElementUsage)io.ReadUInt32();
                    declaration.UsageIndex = io.ReadInt32();
                    declaration.Format = (ModelVertexElementFormat)io.ReadUInt32();
                    declaration.Offset = io.ReadInt32();
                }
                else
                {
                    declaration.Usage = (ModelVertexElementUsage)io.ReadByte();
                    declaration.UsageIndex = io.ReadByte();
                    declaration.Format = (ModelVertexElementFormat)io.ReadByte();
                    declaration.Offset = io.ReadByte();
                }
                declarations.Add(declaration);
            }
        }

        /// <summary>
        /// Returns the number of bytes an element of the given format occupies, which
        /// AddDeclaration uses to advance the stride; any format not listed throws
        /// NotImplementedException.
        /// </summary>
        public static int FormatSize(ModelVertexElementFormat f)
        {
            switch (f)
            {
                case ModelVertexElementFormat.ColorUByte4:
                case ModelVertexElementFormat.Float:
                case ModelVertexElementFormat.Short2:
                case ModelVertexElementFormat.UByte4:
                case ModelVertexElementFormat.UByte4N:
                case ModelVertexElementFormat.UShort2N:
                    return 4;
                case ModelVertexElementFormat.Float2:
                case ModelVertexElementFormat.Short4:
                case ModelVertexElementFormat.Short4N:
                case ModelVertexElementFormat.UShort4N:
                    return 8;
                case ModelVertexElementFormat.Float3:
                    return 12;
                case ModelVertexElementFormat.Float4:
                    return 16;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns how many floats VertexBuffer.Buffer.ReadElement produces for a format, which is
        /// not always the number of stored components. Short4, Short4N and UShort4N store four
        /// shorts but yield three values: outside UV the fourth short is the divisor, and for UV
        /// the third short is dropped.
        /// </summary>
        public static int FloatCountForFormat(ModelVertexElementFormat f)
        {
            switch (f)
            {
                case ModelVertexElementFormat.Float:
                    return 1;
                case ModelVertexElementFormat.Float2:
                case ModelVertexElementFormat.Short2:
                case ModelVertexElementFormat.UShort2N:
                    return 2;
                case ModelVertexElementFormat.Float3:
                case ModelVertexElementFormat.Short4:
                case ModelVertexElementFormat.Short4N:
                case ModelVertexElementFormat.UShort4N:
                    return 3;
                case ModelVertexElementFormat.Float4:
                case ModelVertexElementFormat.UByte4:
                case ModelVertexElementFormat.UByte4N:
                case ModelVertexElementFormat.ColorUByte4:
                    return 4;
            }
            throw new NotImplementedException();
        }

        /// <summary>
        /// Appends an element at the end of the current layout. Its offset is the stride before the
        /// call, its usage index counts the declarations already present with the same usage, and
        /// the stride then grows by FormatSize. For example, two Short4 UV elements added to an
        /// empty layout get offsets 0 and 8 and usage indices 0 and 1, leaving a stride of 16.
        /// </summary>
        public void AddDeclaration(ModelVertexElementUsage usage, ModelVertexElementFormat format)
        {
            ModelVertexDeclaration declaration = new ModelVertexDeclaration();
            declaration.Usage = usage;
            declaration.Format = format;
            declaration.Offset = stride;
            foreach (var d in declarations)
                if (d.Usage == usage)
                    declaration.UsageIndex++;
            declarations.Add(declaration);
            // Throws for a format FormatSize does not cover, after the declaration has already
            // been added to the list.
            stride += FormatSize(format);
        }

        /// <summary>
        /// Each get builds a new layout: one Short4 Position element at offset 0, for a stride of
        /// 8.
        /// </summary>
        public static ModelVertexFormat DefaultSunShadow
        {
            get
            {
                ModelVertexFormat vrtf = new ModelVertexFormat();
                vrtf.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.Short4);
                return vrtf;
            }
        }

        /// <summary>
        /// Each get builds a new layout: a UShort4N Position at offset 0, then a Short4 UV at
        /// offset 8, for a stride of 16.
        /// </summary>
        public static ModelVertexFormat DefaultDropshadow
        {
            get
            {
                ModelVertexFormat vrtf = new ModelVertexFormat();
                vrtf.AddDeclaration(ModelVertexElementUsage.Position, ModelVertexElementFormat.UShort4N);
                vrtf.AddDeclaration(ModelVertexElementUsage.UV, ModelVertexElementFormat.Short4);
                return vrtf;
            }
        }

        /// <summary>
        /// Picks the drop-shadow layout only when the mesh's material resource is a
        /// MaterialDefinition with the Dropshadow shader; any other resource type, or a null
        /// resource, gives the sun-shadow layout.
        /// </summary>
        public static ModelVertexFormat DefaultForMesh(ModelMesh mesh)
        {
            var m = mesh.Material.Resource as Material.MaterialDefinition;
            return (m != null && m.Shader == Material.ShaderType.Dropshadow) ? DefaultDropshadow : DefaultSunShadow;
        }
    }
}
