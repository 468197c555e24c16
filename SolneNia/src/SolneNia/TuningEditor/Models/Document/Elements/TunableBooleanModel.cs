/*
 * Exposes a tunable element's text value as a bool: only the exact text "True" reads as true, and
 * writing stores "True" or "False" and raises BoolValue.
 */
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;
public class TunableBooleanModel : TunableElementModel
{
    public TunableBooleanModel(XElement xe, IElementModel parent) : base(xe, parent)
    {
    }

    public bool BoolValue
    {
        get => Value == "True";
        set
        {
            if (BoolValue == value) return;
            Value = value ? "True" : "False";
            IsChanged = true;
            OnPropertyChanged("BoolValue");
        }
    }

    public override XElement SaveData()
    {
        return base.SaveData();
    }

    public override void LoadData(XElement e)
    {
        base.LoadData(e);
        // Loading changes Value directly, so BoolValue is announced here for bindings to refresh.
        OnPropertyChanged("BoolValue");
    }
}
