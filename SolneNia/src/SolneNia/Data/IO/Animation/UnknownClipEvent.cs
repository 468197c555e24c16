namespace SolneNia.Data.IO.Animation;

/// <summary>
///     Represents any clip event which structure is unknown.
/// </summary>
public class UnknownClipEvent : ClipEvent
{
    private byte[] data;

    /// <summary>
    ///     Initializes a new instance of <see cref="UnknownClipEvent"/> class.
    /// </summary>
    public UnknownClipEvent(ClipEventType type, ClipResource clip)
        : base(type, clip)
    {
    }

    /// <summary>
    ///     Gets or sets event data.
    /// </summary>
    public byte[] Data
    {
        get => data;
        set
        {
            if (Equals(data, value))
            {
                return;
            }

            data = value;
            OnPropertyChanged(nameof(Data));
        }
    }

    public override void Read(Stream stream)
    {
        base.Read(stream);

        // Takes every byte left in the stream as the payload, so the stream must hold exactly this
        // one event's record.
        Data = new byte[stream.Length - stream.Position];
        stream.Read(Data, 0, Data.Length);
    }

    public override void Write(Stream stream)
    {
        base.Write(stream);

        // Writes the raw payload back unchanged, which keeps unknown event data intact on re-save.
        stream.Write(Data, 0, Data.Length);
    }
}
