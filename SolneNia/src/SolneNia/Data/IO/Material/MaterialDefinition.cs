/*
 * Holds one material definition resource: a name value, a shader type, two surface flags, a
 * version, and a MaterialBlock that carries the shader parameters. Each setter that changes a
 * value marks the resource changed and raises a notification. Writing first serializes the block
 * into a memory buffer so that its byte length can be stored ahead of the flags and the block
 * bytes. Reading uses that length to cut out exactly the block's bytes and parses them in a stream
 * of their own.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Material
{
    public class MaterialDefinition : InternalLinkedResource, IEquatable<MaterialDefinition>, IVersionResource
    {
        public new static uint Type = 0x1D0E75D;
        private bool is_painting_surface;
        private bool is_video_surface;
        private MaterialBlock material;
        private ShaderType shader;
        private uint version;
        private uint m_materialName;

        public MaterialDefinition(IResourceKey key) : base(key)
        {
            // New definitions start at version 259, the same value ReadData passes to
            // CheckVersion.
            version = 259;
        }

        public MaterialDefinition() : this(new ResourceKey(Type))
        {
        }

        public uint MaterialName
        {
            get => m_materialName;
            set
            {
                if (m_materialName == value) return;
                m_materialName = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MaterialName));
            }
        }

        public virtual ShaderType Shader
        {
            get => shader;
            set
            {
                if (shader == value)
                {
                    return;
                }

                shader = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ShaderId));
                OnPropertyChanged(nameof(Shader));
            }
        }

        public uint ShaderId
        {
            // Numeric view of Shader; setting it goes through the Shader setter, which also sets
            // IsChanged and raises both notifications.
            get => (uint) Shader;
            set
            {
                if (ShaderId == value)
                {
                    return;
                }

                Shader = (ShaderType) value;
                IsChanged = true;
                OnPropertyChanged(nameof(ShaderId));
            }
        }

        public MaterialBlock Material
        {
            get => material;
            set
            {
                if (Equals(value, material))
                {
                    return;
                }

                material = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Material));
            }
        }

        public virtual bool IsVideoSurface
        {
            get => is_video_surface;
            set
            {
                if (is_video_surface == value)
                {
                    return;
                }

                if (value.Equals(is_video_surface))
                {
                    return;
                }

                is_video_surface = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsVideoSurface));
            }
        }

        public virtual bool IsPaintingSurface
        {
            get => is_painting_surface;
            set
            {
                if (is_painting_surface == value)
                {
                    return;
                }

                if (value.Equals(is_painting_surface))
                {
                    return;
                }

                is_painting_surface = value;
                IsChanged = true;
                OnPropertyChanged(nameof(IsPaintingSurface));
            }
        }

        protected override string Tag => "MATD";

        /// <summary>
        /// Compares key, name, shader, both flags and the material block; Version is not part of
        /// the comparison.
        /// </summary>
        public bool Equals(MaterialDefinition other)
        {
            if (other == null)
            {
                return false;
            }

            return MaterialName == other.MaterialName && shader == other.shader &&
                   is_video_surface == other.is_video_surface && is_painting_surface == other.is_painting_surface &&
                   Equals(Key, other.Key) && Equals(Material, other.Material);
        }

        public uint Version
        {
            get => version;
            set
            {
                if (value == version)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            s.Write(version);
            s.Write(MaterialName);
            s.Write((uint) shader);
            // The block is written to a separate buffer first because its length must come before
            // the flags, and the flags come before the block bytes.
            byte[] materialData = new byte[0];
            using (var copyStream = new MemoryStream())
            {
                material.Write(copyStream, references);
                copyStream.Position = 0;
                materialData = new byte[copyStream.Length];
                copyStream.Read(materialData, 0, materialData.Length);
            }
            // Layout after the tag is version, name, shader and block length, then the video and
            // painting flags written as 0 or 1, each a 32-bit value, and finally the block bytes.
            s.Write(materialData.Length);
            s.Write(is_video_surface ? 1 : 0);
            s.Write(is_painting_surface ? 1 : 0);
            s.Write(materialData);
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var s = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            version = s.ReadUInt32();
            // The version is read into the field before the check, so CheckVersion sees the value
            // from the stream.
            this.CheckVersion(259);
            // MaterialName goes through its setter and so sets IsChanged, while shader, the flags
            // and the block are assigned to fields directly, without notifications.
            MaterialName = s.ReadUInt32();
            shader = (ShaderType) s.ReadUInt32();
            var materialLength = s.ReadUInt32();
            // Any nonzero value counts as true.
            is_video_surface = s.ReadInt32() != 0;
            is_painting_surface = s.ReadUInt32() != 0;
            var materialData = s.ReadBytes((int) materialLength);
            // A fresh block replaces any earlier one, and it parses only the bytes cut out above,
            // so it cannot read past its stated length.
            material = new MaterialBlock();
            using (var copyStream = new MemoryStream(materialData))
            {
                material.Read(copyStream, references);
            }
        }

        /// <summary>
        /// The hash covers name, key and block; a definition with no block yet adds zero for it.
        /// </summary>
        public override int GetHashCode()
        {
            return MaterialName.GetHashCode() ^ Key.GetHashCode() ^ (Material?.GetHashCode() ?? 0);
        }
    }
}
