using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
///     Indicates that lip sync data should stop blending.
/// </summary>
public class SuppressLipSyncEvent : ClipEvent
{
    private float f1;

    /// <summary>
    ///     Initializes a new instance of <see cref="SuppressLipSyncEvent"/> class.
    /// </summary>
    public SuppressLipSyncEvent(ClipResource clip)
        : base(ClipEventType.SuppressLipSync, clip)
    {
    }

    /// <summary>
    ///     Gets or sets the suppress lip sync event amount
    /// </summary>
    public float F1
    {
        get => f1;
        set
        {
            // Skips the change notification when the value is unchanged, so reading a record does
            // not raise a redundant event for an equal value.
            if (f1 == value)
            {
                return;
            }

            f1 = value;
            OnPropertyChanged(nameof(F1));
        }
    }

    /// <summary>
    /// The payload after the base header is a single 4-byte float.
    /// </summary>
    public override void Read(Stream stream)
    {
        base.Read(stream);

        var br = new BinaryStreamWrapper(stream);
        F1 = br.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);

        var bw = new BinaryStreamWrapper(stream);
        bw.Write(F1);
    }
}
