/*
 * Deep-copy helpers. Copy chooses a strategy by runtime type: IDeepCopy, an ExternalResource
 * rebuilt from a copied key, Clone for ISerializable, array cloning for int and float arrays, or
 * else a BRADATOJson round trip. Clone creates a new instance of the same type, writes the source
 * into a memory stream, reads it back into the new instance, and copies the packed-resource key
 * when both sides have one.
 */
using System.IO;
using SolneNia.Shared;
using SolneNia.Data.IO.Core;

namespace System;

public static class ObjectCloneExtensions
{
    public static T Copy<T>(this T item)
    {
        var type = item.GetType();
        var copyfn = typeof(IDeepCopy<>).MakeGenericType([type]);

        // Cases are tried in order, so a type implementing both IDeepCopy and ISerializable takes
        // the IDeepCopy path.
        switch (item)
        {
            case IDeepCopy copy:
                return (T)copy.Copy();
            case ExternalResource resource:
                return (T)Activator.CreateInstance(typeof(ExternalResource), [resource.Key.Copy()])!;
            case ISerializable serializable:
                return (T)(object)serializable.Clone();
            case int[] ints:
                return (T)ints.Clone();
            case float[] floats:
                return (T)floats.Clone();
            default:
                return (T)BRADATOJson.DeserializeObject(BRADATOJson.SerializeObject(item), item.GetType())!;
        }
    }


    public static T Clone<T>(this T item)
        where T : class, ISerializable
    {
        var clone = (T)Activator.CreateInstance(item.GetType())!;
        using (MemoryStream ms = new())
        {
            item.Write(ms);
            // Rewinds so that Read starts at the first written byte.
            ms.Position = 0;
            clone.Read(ms);
        }

        if (item is IPackedResource packedResource)
        {
            if (clone is IPackedResource clonedResource)
            {
                clonedResource.Key.Set(packedResource.Key);
            }
        }

        return clone;
    }


}
