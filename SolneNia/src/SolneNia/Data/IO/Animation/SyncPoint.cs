/*
 * Holds one sync point made of a uint target and two floats. Each setter raises a change
 * notification only when the new value differs from the stored one. Read and Write move the fields
 * through a BinaryStreamWrapper in the same order (target, value, timecode), so a written record
 * reads back unchanged.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.Animation;

public class SyncPoint : Serializable
{
    private uint target;
    private float value;
    private float timecode;

    public SyncPoint() { }

    /// <summary>
    /// Assigns through the properties, so each argument that differs from the default zero raises a
    /// notification.
    /// </summary>
    public SyncPoint(uint u1, float x, float y)
    {
        Target = u1;
        Value = x;
        Timecode = y;
    }

    public uint Target
    {
        get { return target; }
        set
        {
            if (target == value)
            {
                return;
            }

            target = value;

            OnPropertyChanged(nameof(Target));
        }
    }

    public float Value
    {
        get { return value; }
        set
        {
            // NaN never equals itself, so setting NaN always notifies.
            if (this.value == value)
            {
                return;
            }

            this.value = value;

            OnPropertyChanged(nameof(Value));
        }
    }

    public float Timecode
    {
        get { return timecode; }
        set
        {
            if (timecode == value)
            {
                return;
            }

            timecode = value;

            OnPropertyChanged(nameof(Timecode));
        }
    }

    public override void Read(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        // Goes through the setters, so a read can raise notifications; the field order must match
        // Write.
        Target = bw.ReadUInt32();
        Value = bw.ReadFloat();
        Timecode = bw.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);

        bw.Write(Target);
        bw.Write(Value);
        bw.Write(Timecode);
    }
}
