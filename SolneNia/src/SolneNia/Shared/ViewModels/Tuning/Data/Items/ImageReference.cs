using SolneNia.Data.IO.Images;
using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    /// <summary>
    /// A tuning value naming an image (icon) resource, with the image itself for the pickers'
    /// preview.
    /// </summary>
    public class ImageReference : ResourceKeyReference
    {
        /// <summary>
        /// The image from the open package, else from the game files; null when neither holds it.
        /// Tuning names images by their tuning type, which is mapped back to the resource type, and
        /// the image is read as the class that type maps to.
        /// </summary>
        public Sims4Image Preview
        {
            get
            {
                uint type = ResourceKeyReferenceModel.TypeRenameReverse.TryGetValue(Type, out uint resource_type) ? resource_type : Type;
                ulong instance = ulong.Parse(Instance);
                return (AppModel.Instance.CurrentDocument?.PackageSource.Find(type, instance)
                        ?? AppModel.Instance.GlobalFiles.Find(type, instance))?.Data(WarehouseResourceClassMap.Instance.GetResourceType(type)) as Sims4Image;
            }
        }
    }
}
