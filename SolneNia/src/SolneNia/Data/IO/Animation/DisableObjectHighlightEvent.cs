using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
///     Disables object highlighting on sim hit detection.
/// </summary>
public class DisableObjectHighlightEvent : ClipEvent
{
    /// <summary>
    /// Stored as a float even though the name suggests an integer, so the 4 payload bytes
    /// round-trip unchanged.
    /// </summary>
    private float u1;

    /// <summary>
    ///     Initializes a new instance of <see cref="DisableObjectHighlightEvent"/> class.
    /// </summary>
    public DisableObjectHighlightEvent(ClipResource clip)
        : base(ClipEventType.DisableObjectHighlight, clip)
    {
    }

    /// <summary>
    ///     Gets or sets unknown field.
    /// </summary>
    public float U1
    {
        get => u1;
        set
        {
            if (u1 == value)
            {
                return;
            }

            u1 = value;
            OnPropertyChanged(nameof(U1));
        }
    }

    /// <summary>
    /// The payload after the base header is a single 4-byte float; Write emits it back in the same
    /// position.
    /// </summary>
    public override void Read(Stream stream)
    {
        base.Read(stream);

        var br = new BinaryStreamWrapper(stream);
        U1 = br.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);

        var bw = new BinaryStreamWrapper(stream);
        bw.Write(U1);
    }
}
