/*
 * Represents one material map of one wall entry. Its ShaderData supplies the shader field and the
 * texture key, the image is looked up through the wall root by that key, and the height comes from
 * the entry.
 */
using SolneNia.Data;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;

namespace SolneNia.ViewModels.BuildBuy;

public class WallTexture : WallTextureBase {
    private readonly ShaderData sd;
    private WallEntry wallEntry;

    public WallTexture(WallEntry entry, ShaderData sd) : base(entry.Swatch) {
        WallEntry = entry;
        this.sd = sd;
    }

    public WallEntry WallEntry {
        get => wallEntry;
        set {
            if (Equals(wallEntry, value))
                return;
            wallEntry = value;
            IsChanged = true;
            // Height is derived from WallEntry, so both notifications are raised.
            OnPropertyChanged(nameof(Height));
            OnPropertyChanged(nameof(WallEntry));
        }
    }

    public WallSwatchContent WallSwatch => Parent as WallSwatchContent;

    public override string Name {
        get {
            string name = "";
            // Each of the three map fields picks its own localization key for the displayed name.
            switch (ShaderField) {
                case ShaderField.DiffuseMap:
                    name = "material_diffuse";
                    break;
                case ShaderField.NormalMap:
                    name = "material_normal";
                    break;
                case ShaderField.SpecularMap:
                    name = "material_specular";
                    break;
            }

            return Localization.Get(name);
        }
    }

    /// <summary>
    /// The image is fetched again on every read; WallSwatch is null unless the parent is a
    /// WallSwatchContent.
    /// </summary>
    public override Sims4Image Image => WallSwatch.WallRoot.FindResource<DSTImageResource>(sd.Texture.Key);
    public override int Height => WallEntry.Height;
    public override ShaderField ShaderField => sd.Field;
    /// <summary>
    /// The index is ignored, and the name joins the entry's localized name with the field, giving
    /// for example "&lt;name&gt;_NormalMap".
    /// </summary>
    public override string BatchExportName(int index) => $"{WallEntry.LocalizedName}_{ShaderField}";
}
