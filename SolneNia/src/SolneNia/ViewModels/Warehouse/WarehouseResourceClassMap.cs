/*
 * Builds one shared catalogue of concrete, non-nested PackedResource classes from that class's
 * assembly, keeping each class that has a public field named Type and pairing it with that field's
 * uint value. PublicTypes hides the classes listed in InternalTypes, and the IResourceFactory view
 * exposes only those public classes. Lookups by type id and creation of instances are passed on to
 * DefaultResourceFactory.Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolneNia.Data.IO.Core;
using SolneNia.Logging;
using SolneNia.Shared;

namespace SolneNia.ViewModels.Warehouse;

public class WarehouseResourceClassMap : IResourceFactory
{
    private Dictionary<uint, Type> types;

    /// <summary>
    /// Built when the class is first used; any failure in the constructor propagates from that
    /// first use.
    /// </summary>
    public static WarehouseResourceClassMap Instance = new WarehouseResourceClassMap();

    public List<WarehouseTypeViewModel> Types { get; set; }

    public List<Type> InternalTypes { get; set; }

    public IEnumerable<WarehouseTypeViewModel> PublicTypes => from x in Types
                                                              where !InternalTypes.Contains(x.Type)
                                                              select x;

    IEnumerable<Type> IResourceFactory.Types => from x in PublicTypes
                                                select x.Type;

    private WarehouseResourceClassMap()
    {
        Types = new List<WarehouseTypeViewModel>();
        types = new Dictionary<uint, Type>();
        Type[] resourceTypes = null;
        try
        {
            // GetTypes can throw when the assembly's types cannot all be loaded. The failure is
            // logged and rethrown, so the map is never built with a partial type list.
            resourceTypes = (from x in typeof(PackedResource).Assembly.GetTypes()
                             where typeof(PackedResource).IsAssignableFrom(x) && !x.IsNested && !x.IsAbstract
                             select x).ToArray();
        }
        catch (Exception ex)
        {
            if (ex is TypeInitializationException e)
            {
                BRADATOLog.Instance.Log(LogLevel.Error, "Error loading resource types.");
                BRADATOLog.Instance.Log(e);
            }
            BRADATOLog.Instance.Log(ex);
            throw;
        }
        foreach (Type type in resourceTypes)
        {
            FieldInfo field = type.GetField("Type");
            if (field != null)
            {
                // GetValue(null) reads the field as static, and the cast requires its value to be
                // a uint.
                uint typeid = (uint)field.GetValue(null);
                Types.Add(new WarehouseTypeViewModel(type, typeid));
            }
        }
        // Classes listed here stay in Types but are left out of PublicTypes.
        InternalTypes = new List<Type>
    {
        typeof(SolneNia.Data.IO.Package.BRADATOMergedPackageManifest),
        typeof(BatchFixHistoryResource)
    };
    }

    public Type GetResourceType(uint type_id)
    {
        return DefaultResourceFactory.Instance.GetResourceType(type_id);
    }

    public PackedResource GetResourceInstance(IResourceKey key)
    {
        return DefaultResourceFactory.Instance.GetResourceInstance(key);
    }
}
