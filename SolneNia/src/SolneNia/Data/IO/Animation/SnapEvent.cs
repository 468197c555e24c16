/*
 * Stores a snap clip event's payload, which follows the base event data as U1, F1 to F6, then F7
 * and B1 only for newer clip versions. Read and Write use the same field order and the same
 * version checks on the owning clip, so any change must be made to both. Unlike the other events,
 * these auto-properties raise no change notifications.
 */
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
///     Snap event fires when animation clip finalizes and values are applied to the model.
/// </summary>
public class SnapEvent : ClipEvent
{
    /// <summary>
    ///     Initializes a new instance of <see cref="SnapEvent"/> class.
    /// </summary>
    public SnapEvent(ClipResource clip)
        : base(ClipEventType.Snap, clip)
    {
    }

    public float F7
    {
        get;
        set;
    }

    public float F6
    {
        get;
        set;
    }

    public float F5
    {
        get;
        set;
    }

    public float F4
    {
        get;
        set;
    }

    public float F3
    {
        get;
        set;
    }

    public float F2
    {
        get;
        set;
    }

    public float F1
    {
        get;
        set;
    }

    public uint U1
    {
        get;
        set;
    }

    public byte B1
    {
        get;
        set;
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);

        var br = new BinaryStreamWrapper(stream);
        U1 = br.ReadUInt32();
        F1 = br.ReadFloat();
        F2 = br.ReadFloat();
        F3 = br.ReadFloat();
        F4 = br.ReadFloat();
        F5 = br.ReadFloat();
        F6 = br.ReadFloat();

        // F7 is present only from clip version 14; for an older clip it is not read and keeps its
        // previous value.
        if (clip.Version >= 14)
        {
            F7 = br.ReadFloat();
        }

        // B1 is added from version 18, so a version 16 clip reads F7 but not B1.
        if (clip.Version >= 18)
        {
            B1 = br.ReadByte();
        }
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);

        var bw = new BinaryStreamWrapper(stream);
        bw.Write(U1);
        bw.Write(F1);
        bw.Write(F2);
        bw.Write(F3);
        bw.Write(F4);
        bw.Write(F5);
        bw.Write(F6);

        // The same version checks as in Read keep the written layout matching what Read expects
        // for this clip.
        if (clip.Version >= 14)
        {
            bw.Write(F7);
        }

        if (clip.Version >= 18)
        {
            bw.Write(B1);
        }
    }
}
