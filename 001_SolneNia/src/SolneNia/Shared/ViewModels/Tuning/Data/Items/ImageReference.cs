// A tuning value naming an image (icon) resource, with the image itself for the pickers' preview.
using SolneNia.Data.IO.Images;
using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    public class ImageReference : ResourceKeyReference
    {
        /// <summary>
        /// The image from the open package, else from the game files; null when neither holds it.
        /// Tuning names images by their tuning type, which is mapped back to the resource type.
        /// </summary>
        public Sims4Image Preview
        {
            get
            {
                uint type = ResourceKeyReferenceModel.TypeRenameReverse.TryGetValue(Type, out uint resource_type) ? resource_type : Type;
                ulong instance = ulong.Parse(Instance);
                return (AppModel.Instance.CurrentDocument?.PackageSource.Find(type, instance)
                        ?? AppModel.Instance.GlobalFiles.Find(type, instance))?.Data<Sims4Image>();
            }
        }
    }
}
