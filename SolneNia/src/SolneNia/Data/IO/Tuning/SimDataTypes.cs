/*
 * Plain records of the SimData tuning format: schemas with their columns, and small holders for
 * the value kinds a row can carry (hashed and plain strings, localization keys, object and vector
 * data by offset). They hold fields and no reading logic of their own.
 */
namespace SolneNia.Data.IO.Tuning;

public class HashedStringData
{
    public uint mHash;

    public string text;

    public override string ToString()
    {
        return text;
    }
}

public class LocKeyData
{
    public uint mKey;
}

public class ObjectData
{
    public long mDataOffset;
}

public class OptionalObjectData : ObjectData
{
    public uint mDataHash;
}

public class StringData
{
    public string text;
}

public class VectorData
{
    public int Count;

    public long mDataOffset;
}

/// <summary>
/// A schema of the SimData binary format. This file holds the format's records: schemas, columns
/// and the value kinds its rows hold.
/// </summary>
public class Schema
{
    public const int Size = 24;

    public SchemaColumn[] Columns;

    public long mnColumnOffset;

    public string mnName;

    public uint mnNameHash;

    public uint mnNumColumns;

    public uint mnSchemaHash;

    public uint mnSchemaSize;

    public long offset;

    public override string ToString()
    {
        return mnName;
    }
}

public class SchemaColumn
{
    public const int Size = 20;

    public SimDataType mnDataType;

    public ushort mnFlags;

    public string mnName;

    public uint mnNameHash;

    public long mnOffset;

    public long mnSchemaOffset;

    /// <summary>
    /// Size and alignment come from SimDataBase by the column's data type, so they follow that
    /// lookup rather than anything stored in the column itself.
    /// </summary>
    public int SizeForColumn => SimDataBase.GetSizeForType(mnDataType);

    public uint AlignmentForColumn => SimDataBase.GetAlignmentForType(mnDataType);

    public override string ToString()
    {
        // The type prints as its enum name and the flags as at least two uppercase hex digits, so
        // flags 1 give "name: type (01)".
        return $"{mnName}: {mnDataType} ({mnFlags:X2})";
    }
}
