using System.Collections.Generic;
using System.Linq;
using BRADATO;
using SolneNia.Data;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    /// <summary>
    /// The resources of given types in the open package and the game's files, as the tuning
    /// editor's resource key pickers list them.
    /// </summary>
    public class ResourceKeyReferenceRepository : IResourceKeyReferenceRepository
    {
        public ResourceKeyReference Find(ulong instance, params uint[] type)
        {
            string text = instance.ToString();
            return FindAll(type).FirstOrDefault(x => x.Instance == text);
        }

        /// <summary>
        /// The open package's resources come first; a game resource with the same key is listed once.
        /// </summary>
        public IEnumerable<ResourceKeyReference> FindAll(params uint[] types)
        {
            IEnumerable<IResourceHandle> local = AppModel.Instance.CurrentDocument?.PackageSource.FindAll() ?? Enumerable.Empty<IResourceHandle>();
            return local.Concat(types.SelectMany(type => AppModel.Instance.GlobalFiles.FindAllByType(type)))
                .Where(x => types.Contains(x.Type))
                .GroupBy(x => (x.Type, x.Group, x.Instance))
                .Select(x => x.First())
                .Select(x => new ResourceKeyReference
                {
                    Type = x.Type,
                    Group = x.Group,
                    Instance = x.Instance.ToString(),
                    Name = ResourceNameCache.Default.GetNonGeneric(x.Type, x.Instance, x.Group) ?? x.Instance.ToString("X16")
                });
        }
    }
}
