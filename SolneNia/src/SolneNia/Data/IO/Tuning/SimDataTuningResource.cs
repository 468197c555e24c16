/*
 * Declares an exception that can carry a SimData type, the value being parsed and a resource key,
 * plus a mutable struct describing one table entry's name, schema position and row layout.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.Util;
using System;

namespace SolneNia.Data.IO.Tuning;

[Serializable]
internal class SimDataParseException : Exception
{
    public SimDataParseException()
    {
    }

    public SimDataParseException(string message) : base(message)
    {
    }

    /// <summary>
    /// Sets only the data properties and passes no message, so Message falls back to the base
    /// Exception default text.
    /// </summary>
    public SimDataParseException(SimDataType type, string value, IResourceKey key)
    {
        Type = type;
        Value = value;
        Key = key;
    }

    public SimDataParseException(string message, Exception innerException) : base(message, innerException)
    {
    }

    protected SimDataParseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    public SimDataType Type { get; }

    public string Value { get; }

    /// <summary>
    /// Unlike Type and Value, Key has a setter, so it can be filled in after the exception is
    /// constructed.
    /// </summary>
    public IResourceKey Key { get; set; }
}

public struct TableInfo
{
    public const uint Size = 28u;

    public string mnName;
    public uint mnNameHash;
    public long mnSchemaOffsetPos;
    public int mnSchemaOffset;
    public SimDataType mnDataType;
    public uint mnRowSize;
    public long mnRowOffsetPos;
    public int mnRowOffset;
    public uint mnRowCount;

    /// <summary>
    /// Formats as the name followed by the row count in brackets, e.g. a table named Foo with 3
    /// rows prints "Table: Foo[3]".
    /// </summary>
    public override string ToString() => $"Table: {mnName}[{mnRowCount}]";
}
