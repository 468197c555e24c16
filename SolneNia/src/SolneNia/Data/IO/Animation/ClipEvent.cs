using System.Runtime.CompilerServices;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
/// The base of the clip events that a ClipResource holds (SoundEvent, SnapEvent...). Each event
/// starts with two uints and a float timecode, and its subclass appends its own payload; strings
/// are a fixed 128-byte field (ReadString, WriteString).
/// </summary>
public abstract class ClipEvent : Serializable
{
    /// <summary>
    /// The clip that holds the event; subclasses read its version to know which fields are stored.
    /// </summary>
    protected readonly ClipResource clip;

    private uint header1;
    private uint header2;
    private float timecode;

    protected ClipEvent(ClipEventType type, ClipResource clip)
    {
        Type = type;
        this.clip = clip;
    }

    public ClipEventType Type { get; }

    public uint Header1
    {
        get => header1;
        set => SetProperty(ref header1, value);
    }

    public uint Header2
    {
        get => header2;
        set => SetProperty(ref header2, value);
    }

    public float Timecode
    {
        get => timecode;
        set => SetProperty(ref timecode, value);
    }

    public override void Read(Stream stream)
    {
        var br = new BinaryStreamWrapper(stream);
        header1 = br.ReadUInt32();
        header2 = br.ReadUInt32();
        timecode = br.ReadFloat();
    }

    public override void Write(Stream stream)
    {
        var bw = new BinaryStreamWrapper(stream);
        bw.Write(header1);
        bw.Write(header2);
        bw.Write(timecode);
    }

    protected static string ReadString(BinaryStreamWrapper br) => br.ReadFixedString(128, 8, ByteOrder.LittleEndian);

    protected static void WriteString(BinaryStreamWrapper bw, string value) => bw.WriteFixedString(value, 128, 8, ByteOrder.LittleEndian);

    protected void SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (Equals(field, value)) return;
        field = value;
        IsChanged = true;
        OnPropertyChanged(propertyName);
    }

    public override string ToString() => Type.ToString();
}
