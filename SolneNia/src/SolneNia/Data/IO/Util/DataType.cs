/*
 * Primitive numeric types: unsigned integers first, then signed integers, then floating point.
 */
using System;

namespace SolneNia.Data.IO.Util
{
    public enum DataType
    {
        Byte,
        UInt16,
        UInt32,
		UInt64,
        Int16,
        Int32,
		Int64,
        Float,
        Double,
    }
}
