/*
 * Exception type for the Blender code, with the usual constructor set: empty, message, message
 * with inner cause, and serialization info for deserializing.
 */
using System;

namespace SolneNia.Blender;

public class BlenderException : Exception
{
    public BlenderException()
    {
    }

    public BlenderException(string message)
        : base(message)
    {
    }

    public BlenderException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    protected BlenderException(
      System.Runtime.Serialization.SerializationInfo info,
      System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }
}
