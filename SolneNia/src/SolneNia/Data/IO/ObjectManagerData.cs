/*
 * Maps tag strings to concrete ObjectManagerData subclasses so Create can build a new instance
 * from a tag alone. The static constructor fills the map once by instantiating every concrete
 * subclass in this assembly and reading its Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO
{
    public abstract class ObjectManagerData : Serializable
    {
        static readonly Dictionary<string, Type> TypeMap;

        static ObjectManagerData()
        {
            // Each subclass needs a parameterless constructor and a unique Tag, or type
            // initialization throws.
            TypeMap = typeof(ObjectManagerData).Assembly.GetTypes()
                .Where(t => typeof(ObjectManagerData).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => Activator.CreateInstance(t))
                .Cast<ObjectManagerData>()
                .ToDictionary(x => x.Tag, x => x.GetType());
        }

        public abstract string Tag { get; }

        public static ObjectManagerData Create(string tag)
        {
            if (!TypeMap.ContainsKey(tag))
            {
                // An unknown tag throws a plain Exception with no message.
                throw new Exception();
            }

            return (ObjectManagerData)Activator.CreateInstance(TypeMap[tag]);
        }
    }
}
