/*
 * Wraps a MaterialBlock in a MATD resource along with a version, a numeric material name, a shader
 * type and two surface flags. WriteData first serializes the block into memory so that its byte
 * length can be written ahead of the flags and block bytes. ReadData reads that length, checks it
 * against the stream, and parses exactly that many bytes as a new block. Equality and the hash
 * code are both built from the name, the key and the block.
 */
#region

using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

#endregion

namespace SolneNia.Data.IO.Material
{
    public class MaterialDefinition : InternalLinkedResource, IEquatable<MaterialDefinition>
    {
        /// <summary>
        /// Resource type id used for the key that the parameterless constructor builds.
        /// </summary>
        public static uint Type = 0x01D0E75D;
        
        private ShaderType shader;
        private uint version;
        private uint material_name;
        private bool is_video_surface;
        private bool is_painting_surface;
        /// <summary>
        /// Starts null. WriteData needs it to be set, while ReadData always replaces it with a
        /// fresh block.
        /// </summary>
        private MaterialBlock material;
    
        public MaterialDefinition(IResourceKey key) : base(key) { }

        public MaterialDefinition() : this(new ResourceKey(Type)) { }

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

        public uint MaterialName
        {
            get { return material_name; }
            set
            {
                if (value == material_name) return;
                material_name = value;
                OnPropertyChanged("MaterialName");
            }
        }
        
        [JsonConverter(typeof(StringEnumConverter))]
        public virtual ShaderType Shader
        {
            get { return shader; }
            set
            {
                if (value == shader) return;
                shader = value;
                OnPropertyChanged("Shader");
            }
        }

        public MaterialBlock Material
        {
            get { return material; }
            set
            {
                if (Equals(value, material)) return;
                material = value;
                OnPropertyChanged("Material");
            }
        }

        public virtual bool IsVideoSurface
        {
            get { return is_video_surface;}
            set
            {
                if (value.Equals(is_video_surface)) return;
                is_video_surface = value;
                OnPropertyChanged("IsVideoSurface");
            }
        }

        public virtual bool IsPaintingSurface
        {
            get {  return is_painting_surface; }
            set
            {
                if (value.Equals(is_painting_surface)) return;
                is_painting_surface = value;
                OnPropertyChanged("IsPaintingSurface");
            }
        }

        protected override string Tag { get { return "MATD"; } }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            WriteTag(stream);

            s.Write(version);
            s.Write(material_name);
            s.Write((uint) shader);

            // After the shader come the block length, the video flag, the painting flag (each flag
            // written as 1 or 0), and then the block bytes.
            var matdata = new byte[0];
            using (var matstr = new MemoryStream())
            {
                material.Write(matstr);
                matstr.Position = 0;
                matdata = new byte[matstr.Length];
                matstr.Read(matdata, 0, matdata.Length);
            }
            s.Write(matdata.Length);
            s.Write(is_video_surface ? 1 : 0);
            s.Write(is_painting_surface ? 1 : 0);
            s.Write(matdata);
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var s = new Util.BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = s.ReadUInt32();
            material_name = s.ReadUInt32();
            shader = (ShaderType) s.ReadUInt32();

            var data_length = s.ReadUInt32();
            is_video_surface = s.ReadInt32() != 0;
            is_painting_surface = s.ReadUInt32() != 0; 
            // Rejects lengths that cannot fit the int that ReadBytes takes. On seekable streams it
            // also rejects lengths beyond the bytes left; non-seekable streams skip that second
            // check.
            if (data_length > int.MaxValue || (stream.CanSeek && data_length > stream.Length - stream.Position))
            {
                throw new InvalidDataException("Material data length exceeds resource length.");
            }
            var data = s.ReadBytes((int) data_length);
            material = new MaterialBlock();
            // The block is parsed from its own memory stream, so its Read sees only these bytes
            // and its length checks apply to the block alone.
            using (var dm = new MemoryStream(data))
            {
                material.Read(dm, references);
            }
        }

        public override int GetHashCode()
        {
            // The hash uses Material; a definition with a null block contributes zero for it.
            return material_name.GetHashCode() ^ Key.GetHashCode() ^ (Material == null ? 0 : Material.GetHashCode());
        }

        public bool Equals(MaterialDefinition other)
        {
            if (other == null) return false;
            // Equality compares the name, key and block that the hash code is built from.
            return other.material_name == material_name && Equals(other.Key, Key) && Equals(other.Material, Material);
        }
    }
}
