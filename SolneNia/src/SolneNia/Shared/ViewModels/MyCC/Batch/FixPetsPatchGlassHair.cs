using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;
using SolneNia.ViewModels.CAS;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.MyCC.Batch;

/// <summary>
/// Batch fix for hair CAS parts. When any LOD part's geometry uses the Simglass shader, the
/// swatch's normal map is overwritten with a copy of a blank image from the global files.
/// </summary>
public class FixPetsPatchGlassHair : BatchResourceEditorOld
{
    #region Backing Fields

    private DSTImageResource blank;

    #endregion Backing Fields

    #region Properties

    /// <summary>
    /// Gets the resource key of the batch fix title.
    /// </summary>
    public override string TitleText => "BatchFix_FixPetsPatchGlassHair";

    /// <summary>
    /// Gets the resource types handled by this batch fix.
    /// </summary>
    public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

    /// <summary>
    /// Gets the blank image used to replace normal maps.
    /// </summary>
    public DSTImageResource Blank
    {
        get
        {
            if (blank == null)
            {
                // Looked up once from the global files and cached for every later package in the
                // batch.
                blank = AppModel.Instance.GlobalFiles.Find(DSTImageResource.Type, 12624525351680884647ul).Data<DSTImageResource>();
            }
            return blank;
        }
    }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Replaces the normal map of hair parts that use the glass shader with a blank image.
    /// </summary>
    public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
    {
        // Only hair parts are considered. Grouping by PrototypeId means each prototype is loaded
        // and edited once, however many parts share it.
        var groups = resource_handles
            .Select(x => p.FetchResource<CASPartResource>(x))
            .Where(casp => casp.BodyType == BodyType.Hair)
            .GroupBy(x => x.PrototypeId)
            .ToArray();

        needs_modification = false;
        foreach (var group in groups)
        {
            // Disposed after each prototype, so only one part is loaded at a time.
            using (var cas = new CASStandalone((IWindow)AppModel.Instance.HomeWindow, AppModel.Instance.GlobalFiles, p, group.Key))
            {
                if (cas.Lods.Any(x => x.Parts.Any(UsesGlassShader)))
                {
                    Sims4SwatchTextureBase normalMap = cas.SelectedCASSwatch.Textures.FirstOrDefault(x => x.ShaderField == ShaderField.NormalMap);
                    normalMap.MakeLocal(!cas.IsOverride);
                    // Each normal map gets its own copy, so the cached Blank bytes are never
                    // shared with an edited image.
                    var data = new byte[Blank.Data.Length];
                    Array.Copy(Blank.Data, data, data.Length);
                    normalMap.Image.Data = data;
                    needs_modification = true;
                }
            }
        }
    }

    /// <summary>
    /// Whether or not the part's geometry uses the glass shader.
    /// </summary>
    private static bool UsesGlassShader(CASLODPart part)
    {
        // Parts without geometry count as not glass.
        var geometry = part.Geometry;
        if (geometry == null)
        {
            return false;
        }
        return geometry.Shader == ShaderType.Simglass;
    }

    #endregion Methods
}
