using System.Collections.Generic;
using System.Linq;
using BRADATO;
using SolneNia.Data.IO.Images;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    /// <summary>
    /// The game's images (icons), as the tuning editor's global image picker lists them, named by
    /// the resource name cache and keyed by the image type that tuning uses.
    /// </summary>
    public class IconRepository : IIconrepository
    {
        public IEnumerable<ImageReference> FindAll()
        {
            return AppModel.Instance.GlobalFiles.FindAllByType(DSTImageResource.Type).Select(x => new ImageReference
            {
                Type = DSTImageResource.TuningType,
                Group = x.Group,
                Instance = x.Instance.ToString(),
                Name = ResourceNameCache.Default.GetNonGeneric(x.Type, x.Instance, x.Group) ?? x.Instance.ToString("X16")
            });
        }
    }
}
