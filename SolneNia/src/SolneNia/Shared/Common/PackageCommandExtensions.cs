using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Warehouse;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public static class PackageCommandExtensions
    {
        /// <summary>
        /// <para>Invokes <paramref name="action"/> for every resource in the package whose type is assignable to <typeparamref name="T"/>.</para>
        /// </summary>
        public static void LoopResources<T>(this IDBPFPackage p, Action<T> action)
        {
            // Each matching class must have a static "Type" field holding a uint type id;
            // otherwise the null-forgiving access or the cast throws.
            foreach (var ty in WarehouseResourceClassMap.Instance.Types.Where(x => typeof(T).IsAssignableFrom(x.Type)).Select(x => x.Type))
            {
                var ty_id = (uint)ty.GetField("Type")!.GetValue(null)!;
                foreach (var item in p.FindAllByType(ty_id))
                {
                    // A resource whose class is assignable to T more than once is fetched and
                    // passed to the action once per matching class.
                    var res = p.FetchResource(ty, item);
                    action((T)res);
                }
            }
        }
    }
}
