/*
 * Value types for tuning data, numbered implicitly from Boolean at 0. Inserting or reordering
 * members shifts every later value, including TYPE_UNDEFINED at 22.
 */
using System;

namespace SolneNia.Data.IO.Tuning
{
    public enum SimDataType
    {
        Boolean,
        Char,
        SByte,
        Byte,
        Int16,
        UInt16,
        Int32,
        UInt32,
        Int64,
        UInt64,
        Single,
        String,
        HashedString,
        Object,
        Vector,
        Float2,
        Float3,
        Float4,
        TableSetReference,
        ResourceKey,
        LocalizationKey,
        Variant,
        TYPE_UNDEFINED
    }
}
