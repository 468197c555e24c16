// A tuning element naming a sound (an audio configuration resource): the resource key reference
// the tuning editor makes for the audio tuning type; its picker lists the resources of that type,
// which the reference maps to the audio configuration resource.
using System.Xml.Linq;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia.Shared.ViewModels.Tuning.Document.Elements
{
    public class AudioReferenceModel : ResourceKeyReferenceModel
    {
        public AudioReferenceModel(XElement xe, IElementModel parent) : base(xe, parent)
        {
        }
    }
}
