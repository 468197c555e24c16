using System.Collections.ObjectModel;
using System.Numerics;
using System.Text;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
/// The animation clip resource (type 0x6B20C4F3): the clip's header fields and names, its events,
/// and the S3Clip data block (Clip). The tree shows the layout of the events, of the S3Clip block
/// and that the clip name is a 32-bit-length ASCII string at byte 56 (ClipResourceFast); the other
/// parts are laid out around them, and the bytes whose meaning no file shows (the word before the
/// name, each slot assignment) are kept as they were read, so a clip writes back unchanged.
/// </summary>
public class ClipResource : PackedResource, IVersionResource
{
    public static uint Type = 0x6B20C4F3;

    private uint _version;
    private uint _referenceNamespaceHash;
    private uint _surfaceNamespaceHash;
    private uint _surfaceJointNameHash;
    private uint _surfaceChildNamespaceHash;
    private float _duration;
    private Quaternion _initialOffsetQ = Quaternion.Identity;
    private Vector3 _initialOffsetT;
    private uint _reserved;
    private string _clipName;
    private string _actorName;
    private Clip _clip = new();
    private ObservableCollection<ClipEvent> _events = new();
    private ObservableCollection<string> _explicitNamespaces = new();
    private ObservableCollection<byte[]> _slotAssignments = new();

    public ClipResource(IResourceKey key) : base(key) {
    }

    public ClipResource() : this(new ResourceKey(Type)) {
    }

    public uint Version { get => _version; set => Set(ref _version, value); }
    public uint ReferenceNamespaceHash { get => _referenceNamespaceHash; set => Set(ref _referenceNamespaceHash, value); }
    public uint SurfaceNamespaceHash { get => _surfaceNamespaceHash; set => Set(ref _surfaceNamespaceHash, value); }
    public uint SurfaceJointNameHash { get => _surfaceJointNameHash; set => Set(ref _surfaceJointNameHash, value); }
    public uint SurfaceChildNamespaceHash { get => _surfaceChildNamespaceHash; set => Set(ref _surfaceChildNamespaceHash, value); }
    public float Duration { get => _duration; set => Set(ref _duration, value); }
    public Quaternion InitialOffsetQ { get => _initialOffsetQ; set => Set(ref _initialOffsetQ, value); }
    public Vector3 InitialOffsetT { get => _initialOffsetT; set => Set(ref _initialOffsetT, value); }
    public string ClipName { get => _clipName; set => Set(ref _clipName, value); }
    public string ActorName { get => _actorName; set => Set(ref _actorName, value); }
    public Clip Clip { get => _clip; set => Set(ref _clip, value); }
    public ObservableCollection<ClipEvent> Events { get => _events; set => Set(ref _events, value); }
    public ObservableCollection<string> ExplicitNamespaces { get => _explicitNamespaces; set => Set(ref _explicitNamespaces, value); }

    /// <summary>
    /// Each slot assignment's record, kept as read: no file shows its fields.
    /// </summary>
    public ObservableCollection<byte[]> SlotAssignments { get => _slotAssignments; set => Set(ref _slotAssignments, value); }

    private void Set<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string name = null)
    {
        if (Equals(field, value)) return;
        field = value;
        IsChanged = true;
        OnPropertyChanged(name);
    }

    public override void Read(Stream stream)
    {
        var r = new BinaryStreamWrapper(stream);
        _version = r.ReadUInt32();
        _referenceNamespaceHash = r.ReadUInt32();
        _surfaceNamespaceHash = r.ReadUInt32();
        _surfaceJointNameHash = r.ReadUInt32();
        _surfaceChildNamespaceHash = r.ReadUInt32();
        _duration = r.ReadFloat();
        _initialOffsetQ = r.DeserializeQuaternion();
        _initialOffsetT = r.DeserializeVector3();
        _reserved = r.ReadUInt32();
        // Byte 56, where ClipResourceFast reads the name.
        _clipName = r.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian);
        _actorName = r.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian);

        _explicitNamespaces = new ObservableCollection<string>();
        for (uint count = r.ReadUInt32(); count > 0; count--)
            _explicitNamespaces.Add(r.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian));

        _slotAssignments = new ObservableCollection<byte[]>();
        for (uint count = r.ReadUInt32(); count > 0; count--)
            _slotAssignments.Add(ReadBlock(r));

        // Each event is its type code and its sized record; the record is read on its own, as
        // UnknownClipEvent takes the rest of its stream as payload. The form with the reference
        // list reaches both the events that override it and those that override the plain form.
        _events = new ObservableCollection<ClipEvent>();
        for (uint count = r.ReadUInt32(); count > 0; count--)
        {
            var type = (ClipEventType)r.ReadUInt32();
            var ev = CreateEvent(type);
            using (var ms = new MemoryStream(ReadBlock(r)))
                ev.Read(ms, null);
            _events.Add(ev);
        }

        _clip = new Clip();
        using (var ms = new MemoryStream(ReadBlock(r)))
            _clip.Read(ms);
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryStreamWrapper(stream);
        w.Write(Version);
        w.Write(ReferenceNamespaceHash);
        w.Write(SurfaceNamespaceHash);
        w.Write(SurfaceJointNameHash);
        w.Write(SurfaceChildNamespaceHash);
        w.Write(Duration);
        w.SerializeQuaternion(InitialOffsetQ);
        w.SerializeVector3(InitialOffsetT);
        w.Write(_reserved);
        w.WriteString(ClipName ?? "", StringType.Pascal32, Encoding.ASCII);
        w.WriteString(ActorName ?? "", StringType.Pascal32, Encoding.ASCII);

        w.Write((uint)ExplicitNamespaces.Count);
        foreach (var name in ExplicitNamespaces)
            w.WriteString(name ?? "", StringType.Pascal32, Encoding.ASCII);

        w.Write((uint)SlotAssignments.Count);
        foreach (var slot in SlotAssignments)
            WriteBlock(w, slot);

        w.Write((uint)Events.Count);
        foreach (var ev in Events)
        {
            w.Write((uint)ev.Type);
            using var ms = new MemoryStream();
            ev.Write(ms, null);
            WriteBlock(w, ms.ToArray());
        }

        using (var ms = new MemoryStream())
        {
            Clip.Write(ms);
            WriteBlock(w, ms.ToArray());
        }
    }

    private static byte[] ReadBlock(BinaryStreamWrapper r)
    {
        uint size = r.ReadUInt32();
        if (size > r.BaseStream.Length - r.BaseStream.Position)
            throw new InvalidDataException("Invalid CLIP block size");
        return r.ReadBytes((int)size);
    }

    private static void WriteBlock(BinaryStreamWrapper w, byte[] data)
    {
        w.Write((uint)data.Length);
        w.Write(data);
    }

    /// <summary>
    /// The event class for a stored type code; a code without its own class keeps its bytes in an
    /// UnknownClipEvent.
    /// </summary>
    private ClipEvent CreateEvent(ClipEventType type) => type switch
    {
        ClipEventType.Sound => new SoundEvent(this),
        ClipEventType.Script => new ScriptEvent(this),
        ClipEventType.Visibility => new VisibilityEvent(this),
        ClipEventType.DestroyProp => new DestroyPropEvent(this),
        ClipEventType.StopEffect => new StopEffectEvent(this),
        ClipEventType.Snap => new SnapEvent(this),
        ClipEventType.Reaction => new ReactionEvent(this),
        ClipEventType.DspInterval => new DspIntervalEvent(this),
        ClipEventType.MaterialState => new MaterialStateEvent(this),
        ClipEventType.GeometryState => new GeometryStateEvent(this),
        ClipEventType.FocusCompatability => new FocusCompatabilityEvent(this),
        ClipEventType.SuppressLipSync => new SuppressLipSyncEvent(this),
        ClipEventType.ServerSoundStart => new ServerSoundStartEvent(this),
        ClipEventType.ServerSoundStop => new ServerSoundStopEvent(this),
        ClipEventType.EnableFacialOverlay => new EnableFacialOverlayEvent(this),
        ClipEventType.BlockTransition => new BlockTransitionEvent(this),
        ClipEventType.Censor => new CensorEvent(this),
        ClipEventType.Type25 => new Type25Event(this),
        ClipEventType.FadeObject => new SolneNia.Shared.FadeObjectEvent(this),
        ClipEventType.DisableObjectHighlight => new DisableObjectHighlightEvent(this),
        ClipEventType.CameraTether => new SolneNia.Shared.CameraTetherEvent(this),
        ClipEventType.DisableTailOverlay => new SolneNia.Shared.DisableTailOverlayEvent(this),
        ClipEventType.LocationSoundEvent => new SolneNia.Shared.LocationSoundEvent(this),
        ClipEventType.TargetOffset => new SolneNia.Shared.TargetOffsetEvent(this),
        ClipEventType.ThighTargetOffsetEx => new SolneNia.Shared.ThighTargetOffsetExEvent(this),
        _ => new UnknownClipEvent(type, this),
    };
}
