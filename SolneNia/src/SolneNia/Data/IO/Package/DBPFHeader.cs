/*
 * Reads and writes the fixed 96-byte header at the start of a DBPF package, exposing each stored
 * 32-bit field as a property that raises a change notification when its value changes. Read first
 * checks the four ASCII magic bytes and throws NotASimsPackageException on a mismatch, then fills
 * the properties in file order. Write emits the same fields in the same order, so the two methods
 * must change together. The byte count is 4 magic + 11 words (44) + 3 reserved words (12) + 2
 * words (8) + 7 reserved words (28) = 96, which matches Size only while the reserved arrays keep
 * lengths 3 and 7.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.UI;

namespace SolneNia.Data.IO.Package;

/// <summary>
/// Provide the header of a Sims 4 package file.
/// </summary>
[SuppressMessage("ReSharper", "InconsistentNaming")]
public class DBPFHeader : Serializable
{
    /// <summary>
    /// The size of the header in bytes.
    /// </summary>
    public const int Size = 96;

    /// <summary>
    /// Compared against the first four bytes read, and written as exactly four ASCII bytes, so it
    /// must stay four characters long.
    /// </summary>
    private const string Magic = "DBPF";

    private uint fileVersionMajor;

    private uint fileVersionMinor;

    private uint userVersionMajor;

    private uint userVersionMinor;

    private uint unused1;

    private uint creationTime;

    private uint updatedTime;

    private uint unused2;

    private uint indexRecordEntryCount;

    private uint indexRecordPositionLow;

    private uint indexRecordSize;

    private uint unused4;

    private uint indexRecordPosition;

    /// <summary>
    /// The length of this array, not a constant, sets how many words Read consumes and Write emits
    /// between IndexRecordSize and Unused4.
    /// </summary>
    private uint[] unused3 = new uint[3];

    /// <summary>
    /// Likewise sets the number of trailing words after IndexRecordPosition; its 7 words make up
    /// the last 28 bytes of the header.
    /// </summary>
    private uint[] unused5 = new uint[7];

    /// <summary>
    /// Initializes a new instance of the <see cref="DBPFHeader" /> class.
    /// </summary>
    public DBPFHeader()
    {
        // Defaults for a newly created header: file version 2.1, with Unused4 set to 3 as its
        // property documentation requires.
        FileVersionMajor = 2u;
        FileVersionMinor = 1u;
        Unused4 = 3u;
        // Replacing the field-initialized arrays with new ones raises notifications, because the
        // setter compares arrays by reference.
        Unused3 = new uint[3];
        Unused5 = new uint[7];
    }

    /// <summary>
    /// Reserved for future use.
    /// </summary>
    public uint[] Unused3
    {
        get
        {
            return unused3;
        }
        set
        {
            // object.Equals on arrays compares references, so assigning a different array with
            // equal contents still notifies, and in-place element changes never do.
            if (Equals(unused3, value))
            {
                return;
            }
            unused3 = value;
            OnPropertyChanged("Unused3");
        }
    }

    /// <summary>
    /// Reserved for future use.
    /// </summary>
    public uint[] Unused5
    {
        get
        {
            return unused5;
        }
        set
        {
            if (Equals(unused5, value))
            {
                return;
            }
            unused5 = value;
            OnPropertyChanged("Unused5");
        }
    }

    /// <summary>Gets or sets the file version major.</summary>
    public uint FileVersionMajor
    {
        get
        {
            return fileVersionMajor;
        }
        set
        {
            // The early return means repeated assignment of the same value, as when Read loads an
            // unchanged header, raises no notification.
            if (fileVersionMajor == value)
            {
                return;
            }
            fileVersionMajor = value;
            OnPropertyChanged("FileVersionMajor");
        }
    }

    /// <summary>
    /// Gets or sets the file version minor. Should be 1 for The Sims 4.
    /// </summary>
    public uint FileVersionMinor
    {
        get
        {
            return fileVersionMinor;
        }
        set
        {
            if (fileVersionMinor == value)
            {
                return;
            }
            fileVersionMinor = value;
            OnPropertyChanged("FileVersionMinor");
        }
    }

    /// <summary>Gets or sets the user version major.</summary>
    public uint UserVersionMajor
    {
        get
        {
            return userVersionMajor;
        }
        set
        {
            if (userVersionMajor == value)
            {
                return;
            }
            userVersionMajor = value;
            OnPropertyChanged("UserVersionMajor");
        }
    }

    /// <summary>Gets or sets the user version minor.</summary>
    public uint UserVersionMinor
    {
        get
        {
            return userVersionMinor;
        }
        set
        {
            if (userVersionMinor == value)
            {
                return;
            }
            userVersionMinor = value;
            OnPropertyChanged("UserVersionMinor");
        }
    }

    /// <summary>Gets or sets the unused value 1.</summary>
    public uint Unused1
    {
        get
        {
            return unused1;
        }
        set
        {
            if (unused1 == value)
            {
                return;
            }
            unused1 = value;
            OnPropertyChanged("Unused1");
        }
    }

    /// <summary>
    /// Gets or sets the Unix epoch created time.
    /// </summary>
    public uint CreationTime
    {
        get
        {
            return creationTime;
        }
        set
        {
            if (creationTime == value)
            {
                return;
            }
            creationTime = value;
            OnPropertyChanged("CreationTime");
        }
    }

    /// <summary>
    /// Gets or sets the Unix epoch updated time.
    /// </summary>
    public uint UpdatedTime
    {
        get
        {
            return updatedTime;
        }
        set
        {
            if (updatedTime == value)
            {
                return;
            }
            updatedTime = value;
            OnPropertyChanged("UpdatedTime");
        }
    }

    /// <summary>Gets or sets the unused value 2.</summary>
    public uint Unused2
    {
        get
        {
            return unused2;
        }
        set
        {
            if (unused2 == value)
            {
                return;
            }
            unused2 = value;
            OnPropertyChanged("Unused2");
        }
    }

    /// <summary>
    /// Gets or sets the index record entry record count.
    /// </summary>
    public uint IndexRecordEntryCount
    {
        get
        {
            return indexRecordEntryCount;
        }
        set
        {
            if (indexRecordEntryCount == value)
            {
                return;
            }
            indexRecordEntryCount = value;
            OnPropertyChanged("IndexRecordEntryCount");
        }
    }

    /// <summary>
    /// Gets or sets the low part of the index record position.
    /// </summary>
    public uint IndexRecordPositionLow
    {
        get
        {
            return indexRecordPositionLow;
        }
        set
        {
            if (indexRecordPositionLow == value)
            {
                return;
            }
            indexRecordPositionLow = value;
            OnPropertyChanged("IndexRecordPositionLow");
        }
    }

    /// <summary>Gets or sets the index record size.</summary>
    public uint IndexRecordSize
    {
        get
        {
            return indexRecordSize;
        }
        set
        {
            if (indexRecordSize == value)
            {
                return;
            }
            indexRecordSize = value;
            OnPropertyChanged("IndexRecordSize");
        }
    }

    /// <summary>
    /// Gets or sets the unused value 4. Should be 3 by default.
    /// </summary>
    public uint Unused4
    {
        get
        {
            return unused4;
        }
        set
        {
            if (unused4 == value)
            {
                return;
            }
            unused4 = value;
            OnPropertyChanged("Unused4");
        }
    }

    /// <summary>
    /// Gets or sets the index record position.
    /// </summary>
    public uint IndexRecordPosition
    {
        get
        {
            return indexRecordPosition;
        }
        set
        {
            if (indexRecordPosition == value)
            {
                return;
            }
            indexRecordPosition = value;
            OnPropertyChanged("IndexRecordPosition");
        }
    }

    /// <inheritdoc />
    public override void Read(Stream stream)
    {
        // The reader is left undisposed, because disposing a BinaryReader closes the caller's
        // stream by default.
        BinaryReader binaryReader = new BinaryReader(stream);
        // ReadBytes returns fewer than four bytes at end of stream, so an empty or very short
        // stream also fails this check and throws.
        if (Encoding.ASCII.GetString(binaryReader.ReadBytes(4)) != Magic)
        {
            throw new NotASimsPackageException();
        }
        // BinaryReader decodes little-endian values, and a stream that ends mid-field throws
        // EndOfStreamException, leaving the earlier properties already updated.
        FileVersionMajor = binaryReader.ReadUInt32();
        FileVersionMinor = binaryReader.ReadUInt32();
        UserVersionMajor = binaryReader.ReadUInt32();
        UserVersionMinor = binaryReader.ReadUInt32();
        Unused1 = binaryReader.ReadUInt32();
        CreationTime = binaryReader.ReadUInt32();
        UpdatedTime = binaryReader.ReadUInt32();
        Unused2 = binaryReader.ReadUInt32();
        IndexRecordEntryCount = binaryReader.ReadUInt32();
        // The low position word comes before IndexRecordSize here, while IndexRecordPosition is
        // read later, after the reserved block and Unused4.
        IndexRecordPositionLow = binaryReader.ReadUInt32();
        IndexRecordSize = binaryReader.ReadUInt32();
        for (int i = 0; i < Unused3.Length; i++)
        {
            // Elements are overwritten in place, so no Unused3 notification is raised. If a caller
            // assigned an array of another length, that many words are read and the layout shifts.
            Unused3[i] = binaryReader.ReadUInt32();
        }
        // At byte offset 60, after 4 magic bytes, 11 words and the 3-word reserved block.
        Unused4 = binaryReader.ReadUInt32();
        IndexRecordPosition = binaryReader.ReadUInt32();
        // Consumes the final 28 bytes, so a successful Read leaves the stream 96 bytes past where
        // it started.
        for (int j = 0; j < Unused5.Length; j++)
        {
            Unused5[j] = binaryReader.ReadUInt32();
        }
    }

    /// <inheritdoc />
    public override void Write(Stream stream)
    {
        // Left undisposed for the same reason as the reader, so the caller's stream stays open for
        // the data that follows the header.
        BinaryWriter binaryWriter = new BinaryWriter(stream);
        // The four-character magic encodes to exactly four bytes, so the fields that follow keep
        // their 4-byte offsets.
        byte[] bytes = Encoding.ASCII.GetBytes(Magic);
        binaryWriter.Write(bytes);
        // Fields are written little-endian in the same order Read expects, so reading back this
        // output restores every property.
        binaryWriter.Write(FileVersionMajor);
        binaryWriter.Write(FileVersionMinor);
        binaryWriter.Write(UserVersionMajor);
        binaryWriter.Write(UserVersionMinor);
        binaryWriter.Write(Unused1);
        binaryWriter.Write(CreationTime);
        binaryWriter.Write(UpdatedTime);
        binaryWriter.Write(Unused2);
        binaryWriter.Write(IndexRecordEntryCount);
        binaryWriter.Write(IndexRecordPositionLow);
        binaryWriter.Write(IndexRecordSize);
        // Writes however many words Unused3 holds; a replacement array of another length changes
        // the header size away from 96 bytes.
        uint[] array = Unused3;
        foreach (uint value in array)
        {
            binaryWriter.Write(value);
        }
        binaryWriter.Write(Unused4);
        binaryWriter.Write(IndexRecordPosition);
        // The last 7 words complete the header; nothing pads the output, so the length of this
        // array alone decides whether exactly 96 bytes are written.
        uint[] array2 = Unused5;
        foreach (uint value2 in array2)
        {
            binaryWriter.Write(value2);
        }
    }
}
