/*
 * Stores slot type references by name: lookup matches Value against reference names, and a
 * selection writes its name into Value. A null selection becomes "[None]" with instance "0", while
 * export formats the selected instance.
 */
using System.Linq;
using System.Xml.Linq;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class TunableSlotTypeModel : TunableReferenceModel {
    public TunableSlotTypeModel(XElement xe, IElementModel parent) : base(xe, parent) { }

    protected override TuningReference? LookupValue(bool forceLookup = false) {
		return TuningReferenceRepository.FindAll(Type, ClassRestriction).FirstOrDefault(y => y.Name == Value);
	}

	protected override void OnValueChanged(TuningReference? x) {
		if (x is null) {
			SelectedItem = new() { Name = "[None]", Instance = "0" };
			return;
		} else {
			Value = x?.Name;
		}
	}

	public override string FormatValue() {
		return SelectedItem.Instance;
	}
}
