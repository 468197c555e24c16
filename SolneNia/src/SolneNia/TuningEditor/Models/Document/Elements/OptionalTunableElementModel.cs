/*
 * Presents a variant element as an on/off switch. The variant of class TunableExistance means off,
 * and the first variant of any other class means on. The labels are taken once from those two
 * variants.
 */
using System.Linq;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class OptionalTunableElementModel : TunableVariantElementModel
{
    public OptionalTunableElementModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
        OnLabel = Variants.FirstOrDefault(x => x.Class != "TunableExistance")?.DisplayName;
        OffLabel = Variants.FirstOrDefault(x => x.Class == "TunableExistance")?.DisplayName;
    }

    public bool Enabled
    {
        get => SelectedVariant.Class != "TunableExistance";
        set
        {
            if (Enabled == value) return;
            // Switching on always picks the first variant that is not TunableExistance, replacing
            // any other variant that was selected.
            SelectedVariant = Variants.FirstOrDefault(x => value ? x.Class != "TunableExistance" : x.Class == "TunableExistance");
            IsChanged       = true;
            OnPropertyChanged(nameof(Enabled));
        }
    }

    public string OnLabel { get; }
    public string OffLabel { get; }
}
