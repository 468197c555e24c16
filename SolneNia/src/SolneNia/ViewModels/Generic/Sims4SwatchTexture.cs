/*
 * Binds a texture model to one ShaderData entry: its key, field, name and image all come from that
 * entry's texture reference, and its local and read-only status depend on whether the local
 * package holds that key. Equality and hashing use only Key, which is what lets InitTextures drop
 * duplicate shaders with Distinct.
 */
using SolneNia.Resources;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.UI;
using System.Windows.Input;

namespace SolneNia.ViewModels.Generic
{
    public class Sims4SwatchTexture : Sims4SwatchTextureBase, ISims4ShaderTexture
    {
        // This needs to be saved somewhere so we can export shader fields or repackage a custom content package
        private ShaderData shader_data;

        public Sims4SwatchTexture(ISims4CustomContent parent, ShaderData shaderData)
            : this(parent.RemoteSource, parent.LocalPackage, parent, shaderData)
        { }

        /// <summary>
        /// Uses the swatch's GlobalSource as the remote source, unlike the parent constructor
        /// above, which uses RemoteSource.
        /// </summary>
        public Sims4SwatchTexture(Sims4SwatchContent swatch, ShaderData shaderData) : this(swatch.GlobalSource, swatch.LocalPackage, swatch, shaderData)
        { }

        public Sims4SwatchTexture(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent, ShaderData shaderData) : base(remoteSource, localPackage, parent)
        {
            shader_data = shaderData;
        }

        public ShaderData ShaderData
        {
            get => shader_data;
            // Every member below reads shader_data, so replacing it raises change for all of them.
            set
            {
                if (object.Equals(value, shader_data)) return;
                shader_data = value;
                IsChanged = true;
                OnPropertyChanged("TextureType");
                OnPropertyChanged("IsLocal");
                OnPropertyChanged("Key");
                OnPropertyChanged("ShaderField");
                OnPropertyChanged("ShaderData");
                OnPropertyChanged("IsReadonly");
                OnPropertyChanged("Image");
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// True when there is no local package or the texture key is not in it; IsLocal is its
        /// exact opposite.
        /// </summary>
        public override bool IsReadonly => LocalPackage?.FindKey(shader_data.Texture.Key) == null;

        public virtual ShaderField TextureType => shader_data.Field;

        /// <summary>
        /// For example, the type DiffuseMap becomes "diffusemap", then "diffuse" after "map" is
        /// removed, so the localization key is "material_diffuse". With a prefix this shows as
        /// "[1]: " followed by the localized text.
        /// </summary>
        public override string Name => Prefix + Localization.Get($"material_{TextureType.ToString().ToLower().Replace("map", "")}");

        public override bool IsLocal => LocalPackage?.FindKey(shader_data.Texture.Key) != null;

        public override IResourceKey Key => shader_data.Texture.Key;

        public override string BatchExportName(int index) => $"{ShaderField}_{index}";

        #region Diffuse Shortcuts

        public override ShaderField ShaderField => ShaderData.Field;

        /// <summary>
        /// Looks the key up in GlobalSource, not only in the local package, so textures that are
        /// not local still have an image.
        /// </summary>
        public override Sims4Image Image => GlobalSource.Find(shader_data.Texture.Key).Data<DSTImageResource>();

        #endregion

        #region Equals

        /// <summary>
        /// Two models are equal when their texture keys are equal, whatever their prefix, field or
        /// parent. GetHashCode uses the same key, so Distinct and grouping stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Sims4SwatchTexture;
            return other != null && other.Key.Equals(Key);
        }

        public override int GetHashCode() => Key.GetHashCode();

        #endregion
    }
}
