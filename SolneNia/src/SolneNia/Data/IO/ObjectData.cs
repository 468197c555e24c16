/*
 * Maps each concrete ObjectData subclass in the assembly to its Tag so Create can build an
 * instance from a tag string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO;

public abstract class ObjectData : Serializable
{
    private static readonly Dictionary<string, Type> TypeMap;

    public abstract string Tag { get; }

    static ObjectData()
    {
        // Each subclass is instantiated once to read its Tag, so each needs a parameterless
        // constructor and a unique Tag; a duplicate Tag makes ToDictionary throw.
        TypeMap = (from x in (from t in typeof(ObjectData).Assembly.GetTypes()
                    where typeof(ObjectData).IsAssignableFrom(t) && !t.IsAbstract
                    select Activator.CreateInstance(t)).Cast<ObjectData>()
            select x).ToDictionary((ObjectData x) => x.Tag, (ObjectData x) => x.GetType());
    }

    public static ObjectData Create(string tag)
    {
        if (!TypeMap.ContainsKey(tag))
        {
            throw new Exception();
        }

        return (ObjectData)Activator.CreateInstance(TypeMap[tag]);
    }
}
