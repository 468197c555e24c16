/*
 * Runs typed lookups over game resource providers. Query wraps one provider, and its static
 * members all go to Default, built on a CompositeResourceProvider. QueryBase holds the extension
 * methods. They map a CLR resource class to a numeric type id through its public static "Type"
 * field, and find classes through resourceFactory. Matching handles are then turned into typed
 * objects. QueryFlags groups items by the bits set in a flag value. ResourceQueryExt follows model
 * LOD and material references, using the default source when a LOD is not already loaded. Dump
 * helpers write any object out as JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Shared;

namespace BRADATO
{
    public struct Size
    {
        public int Width;
        public int Height;

        public Size(int w, int h)
        {
            Width = w;
            Height = h;
        }
    }

    public class Query
    {
        /// <summary>
        /// Shared instance; every static Find and All on Query searches this provider.
        /// </summary>
        public static Query Default = new Query(new SolneNia.Data.CompositeResourceProvider());

        private readonly SolneNia.Data.IResourceProvider source;

        public Query(SolneNia.Data.IResourceProvider source)
        {
            this.source = source;
        }

        public string[] ListInterfaces()
        {
            return QueryBase.ListInterfaces();
        }

        /// <summary>
        /// Find the first resource that matches a key in the default source
        /// </summary>
        public static T Find<T>(IResourceKey key) where T : class, IPackedResource, new()
        {
            return QueryBase.Find<T>(Default.source, key.Instance, key.Group);
        }

        /// <summary>
        /// Find the first resource that matches a key in the default source
        /// </summary>
        public static T Find<T>(ulong instance, uint? group = null) where T : class, IPackedResource, new()
        {
            return QueryBase.Find<T>(Default.source, instance, group);
        }

        /// <summary>
        /// Matches on instance id only, with no group, so it finds the first T with the same
        /// instance as r.
        /// </summary>
        public static T FindRelated<T>(IPackedResource r) where T : class, IPackedResource, new()
        {
            return Find<T>(r.Key.Instance);
        }

        public static IEnumerable<T> All<T>(uint? group = null, ulong? instance = null)
        {
            return QueryBase.All<T>(Default.source, group, instance);
        }

        /// <summary>
        /// Calls the static All, so it searches Default's source rather than the one given to this
        /// instance.
        /// </summary>
        public IEnumerable<T> AllRelated<T>(IPackedResource r)
        {
            return All<T>(instance: r.Key.Instance);
        }

        /// <summary>
        /// For every resource of type T1 found in the source, return a tuple (T1, T2)
        /// where T2 shares the same instance ID as T1.
        /// </summary>
        public IEnumerable<Tuple<T1, T2>> Zip<T1, T2>() 
            where T1 : class, IPackedResource, new() 
            where T2 : class, IPackedResource, new()
        {
            return QueryBase.Zip<T1, T2>(source);
        }
    }

    public static class QueryBase
    {
        /// <summary>
        /// Walks the base class chain above t and stops before object; for C : B : A it yields B
        /// then A.
        /// </summary>
        public static IEnumerable<Type> GetBaseTypes(this Type t)
        {
            if (t.BaseType != typeof(object))
            {
                yield return t.BaseType;
                foreach (Type baseType in GetBaseTypes(t.BaseType))
                {
                    yield return baseType;
                }
            }
        }

        /// <summary>
        /// Lists names of non-generic interfaces and base classes from the resource assembly,
        /// sorted, that resource types carry. Plumbing types in excludes are left out.
        /// </summary>
        public static string[] ListInterfaces()
        {
            var excludes = new[]
            {
                typeof(System.ComponentModel.INotifyPropertyChanged),
                typeof(SolneNia.Data.IO.Core.ISerializable),
                typeof(SolneNia.Data.IO.Core.IPackedResource),
                typeof(System.ComponentModel.ICustomTypeDescriptor),
                typeof(System.IDisposable),
                typeof(SolneNia.Data.IO.Core.BasicResource),
                typeof(SolneNia.Data.IO.Animation.ClipResource),
                typeof(SolneNia.Data.IO.Core.DataObject),
                typeof(SolneNia.Data.IO.Core.InternalLinkedResource),
                typeof(VertexBuffer),
                typeof(IndexBuffer),
                typeof(SolneNia.Data.IO.Core.PackedResource),
                typeof(SolneNia.Data.IO.Core.Serializable),

                // tuning interfaces
                typeof(SolneNia.Data.IO.Tuning.SimDataBase),
                typeof(SolneNia.Data.IO.Tuning.SimDataPackedXmlResource),
                typeof(SolneNia.Data.IO.Tuning.TuningResourceBase),
            };

            return (
                from t in resourceFactory?.Types ?? new Type[0]
                from i in t.GetInterfaces().Union(t.GetBaseTypes()) // this can include interfaces not directly implemented by our class
                where !i.IsGenericType
                where i.Assembly == typeof(IPackedResource).Assembly
                where !excludes.Contains(i)
                orderby i.Name
                select i.Name).Distinct().ToArray();
        }

        public static Type[] GetResourceTypes<T>()
        {
            // Yields every class known to the factory that can be assigned to T. An interface T
            // can therefore match several concrete resource classes.
            return (from t in resourceFactory?.Types ?? new Type[0]
                where typeof(T).IsAssignableFrom(t)
                select t).ToArray();
        }

        public static uint GetResourceTypeID<T>()
        {
            return GetResourceTypeID(typeof(T));
        }

        public static uint GetResourceTypeID(Type t)
        {
            // FlattenHierarchy lets a "Type" constant declared on a base class be found. The field
            // must hold a uint, or the unboxing cast throws; if the field is absent, GetField
            // returns null and GetValue throws.
            return (uint)t.GetField("Type", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
        }

        public static SolneNia.Data.IO.Core.IResourceFactory resourceFactory = DefaultResourceFactory.Instance;

        public static T Find<T>(this SolneNia.Data.IResourceProvider src, ulong instance, uint? group = null)
            where T : class, IPackedResource, new()
        {
            var typeId = GetResourceTypeID<T>();
            // Without a group the provider's two-argument lookup is used; otherwise the group
            // narrows it.
            var rh = group == null ? src.Find(typeId, instance) : src.Find(typeId, group.Value, instance);
            // Null when the provider finds no handle.
            return rh?.Data<T>();
        }

        public static T FindRelated<T>(this SolneNia.Data.IResourceProvider src, IPackedResource r)
            where T : class, IPackedResource, new()
        {
            return src.Find<T>(r.Key.Instance);
        }

        public static IEnumerable<T> All<T>(this SolneNia.Data.IResourceProvider src, uint? group = null, ulong? instance = null)
        {
            // For each matching class, this queries the provider by its type id and filters again
            // on group and instance when they are given. It converts each handle with that class,
            // then flattens all classes into one lazy sequence. If T is an interface with two
            // implementing classes, results from both type ids appear in turn.
            return (from a in (from t in GetResourceTypes<T>()
                               select new { t, typeId = GetResourceTypeID(t) } into a
                               select new { a.t, res = from x in src.FindAll(a.typeId, @group, instance)
                                                       where (@group == null || @group == x.Group) &&
                                                             (instance == null || instance == x.Instance)
                                                       select x.Data(a.t) })
                    from x in a.res
                    select x).Cast<T>();
        }

        public static IEnumerable<Tuple<T1, T2>> Zip<T1, T2>(this SolneNia.Data.IResourceProvider src) 
            where T1 : class, IPackedResource, new() 
            where T2 : class, IPackedResource, new()
        {
            // Each T1 is paired with the resource whose key differs only in type, swapped to T2's
            // type id, so both share group and instance.
            return from x in src.All<T1>()
                   select Tuple.Create(x, src.Find(x.Key.OfType(GetResourceTypeID<T2>())).Data<T2>());
        }

        /// <summary>
        /// Dump the representation of any object to a JSON string
        /// </summary>
        public static string Dump(this object o)
        {
            return BRADATOJson.SerializeObject(o);
        }

        /// <summary>
        /// Dump the representation of any object to the console
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool DumpConsole(this object o)
        {
            Console.WriteLine(o.Dump());
            return true;
        }

        /// <summary>
        /// Dump the representation of any object to a file
        /// </summary>
        /// <param name="o"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool DumpFile(this object o, string path)
        {
            // A path with no extension, such as "out", is written as "out.json"; "out.txt" stays
            // as is.
            if (string.IsNullOrWhiteSpace(System.IO.Path.GetExtension(path)))
            {
                path += ".json";
            }
            // CreateText replaces any existing file at the path.
            using (var sw = System.IO.File.CreateText(path))
            {
                sw.Write(o.Dump());
            }
            return true;
        }
    }

    public static class QueryFlags
    {
        /// <summary>
        /// Build a dictionary of resource hexname => resource name for every flag enabled in the instance flags
        /// </summary>
        public static IEnumerable<KeyValuePair<string, ICollection<string>>> GroupByFlags<T>(
            this IEnumerable<T> src, 
            Func<T, uint> flagFunc, 
            Func<T, string> nameFunc)
        {
            // treat every resource as having the same flag mask
            var bitMaskArray = Enumerable.Range(0, 31).Select(x => 1u << x).ToArray();

            string keyNameFunc(uint u) => u.ToString("X8");

            // Each value reads "name:FLAGS" in 8 hex digits. A resource "Chair" with flags 0x5
            // appears as "Chair:00000005" under keys "00000001" and "00000004".
            return src.GroupByFlags(
                x => $"{nameFunc(x)}:{flagFunc(x):X8}",
                keyNameFunc,
                (o, bitMask) => (flagFunc(o) & bitMask) != 0,
                bitMaskArray);
        }

        // string valueName, string keyName, uint bitMask
        public static IEnumerable<KeyValuePair<string, ICollection<string>>> GroupByFlags<T, TFlag>(
            this IEnumerable<T> src, 
            Func<T, string> valueNameFunc,
            Func<TFlag, string> keyNameFunc,
            Func<T, TFlag, bool> hasFlag,
            IEnumerable<TFlag> range)
        {
            // Every item is crossed with every flag in range, and only the pairs hasFlag accepts
            // are kept. These are grouped by key name, and each group holds distinct value names.
            // Groups come out in the order their key first appears.
            return (from o in src
                    select new { o, name = valueNameFunc(o) } into b
                    from bitMask in range
                    select new { b, bitMask} into a
                    where hasFlag(a.b.o, a.bitMask)
                    select new { a.b.name, val = keyNameFunc(a.bitMask) } into x
                    group x by x.val into x
                    select new KeyValuePair<string, ICollection<string>>(x.Key, (from y in x select y.name).Distinct().ToArray()));
        }
    }

    public static class ResourceQueryExt
    {
        public struct MaterialInfo
        {
            public MaterialDefinition MaterialDefinition;
            public uint VariantID;
            public uint StateID;

            public MaterialInfo(MaterialDefinition md, uint variant, uint state)
            {
                MaterialDefinition = md;
                VariantID = variant;
                StateID = state;
            }
        }

        public static ModelLOD QueryLodResource(this ModelLODEntry lod)
        {
            // Uses the resource already attached to the LOD entry when it is a ModelLOD. Otherwise
            // it looks one up by the entry's key in the default source, which may return null.
            return lod.Model.Resource as ModelLOD ?? Query.Find<ModelLOD>(lod.Model.Resource.Key);
        }

        public static IEnumerable<ModelLOD> QueryLods(this Model model)
        {
            return model.Lods.Select(lod => lod.QueryLodResource());
        }


        /// <summary>
        /// A lone MaterialDefinition yields one entry with variant 0 and state 0. A MaterialSet
        /// yields one entry per set entry, and any other resource yields nothing.
        /// </summary>
        public static IEnumerable<MaterialInfo> QueryMaterials(this ModelMesh mesh)
        {
            if (mesh.Material.Resource is MaterialDefinition md)
            {
                yield return new MaterialInfo(md, 0, 0);
            }

            if (mesh.Material.Resource is SolneNia.Data.IO.Material.MaterialSet set)
            {
                foreach (var e in set.Entries)
                {
                    // The as-cast leaves MaterialDefinition null for a set entry whose resource is
                    // not a definition.
                    yield return new MaterialInfo(e.Material.Resource as MaterialDefinition, e.VariantId, e.StateId);
                }
            }
        }
    }
}
