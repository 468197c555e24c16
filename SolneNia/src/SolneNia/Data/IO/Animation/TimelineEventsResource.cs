/*
 * Reads and writes a binary resource made of a version number, a list of clip events and a list of
 * sync-point schema overrides, and exposes them as change-notifying properties for editing. Read
 * consumes the stream in a fixed order: version, event count, then each event as a numeric type
 * code followed by its payload. A switch turns that code into one of the nested ClipEventData
 * subclasses, which reads its own fixed-size payload. After the events come the schema overrides
 * with their nested SyncPoint lists. Write emits the same fields in the same order, taking each
 * event's code from its Type property, so a read followed by a write reproduces the layout as long
 * as every Type matches its switch case. The outer setters mark the resource as changed and
 * notify, while the nested event classes only notify.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Animation;

/// <summary>
/// Holds the event and override lists of one timeline; DisplayName borrows its text from a clip
/// header resource that shares this resource's instance number.
/// </summary>
public class TimelineEventsResource : PackedResource, IVersionResource, IDisplayName
{
    /// <summary>
    /// Type id passed to ResourceKey by the parameterless constructor.
    /// </summary>
    public static uint Type = 111944783;

    /// <summary>
    /// Backing field for Version; Read fills it from the first value in the stream.
    /// </summary>
    private uint version;
    /// <summary>
    /// Starts null and is set in the constructor through the EventData setter; Read empties and
    /// refills this same list instance.
    /// </summary>
    private List<ClipEventData> eventData;
    /// <summary>
    /// Also set in the constructor, but Read assigns a new list here instead of clearing the
    /// existing one.
    /// </summary>
    private List<SyncPointSchemaOverride> syncPointSchemaOverrides;

    public uint Version
    {
        get => version;
        set
        {
            // An equal value returns early, with no change flag and no notification; Read assigns
            // through this setter, so loading a version that differs from the current one marks
            // the resource changed.
            if (version == value) return;
            version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }
    
    /// <summary>
    /// Both lists are created through their setters, and because the fields start out null each
    /// assignment passes the Equals check, so IsChanged is set and notifications are raised during
    /// construction.
    /// </summary>
    public TimelineEventsResource(IResourceKey key) : base(key)
    {
        EventData = new();
        SyncPointSchemaOverrides = new();
    }
    
    /// <summary>
    /// Builds a key from the static Type value alone, for resources created without an existing
    /// key.
    /// </summary>
    public TimelineEventsResource() : this(new ResourceKey(Type)) { }
    
    public List<ClipEventData> EventData
    {
        get => eventData;
        set
        {
            // Equals compares list references here, not contents: assigning a different list with
            // the same items still counts as a change, and assigning the same instance does
            // nothing.
            if (Equals(eventData, value)) return;
            eventData = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<SyncPointSchemaOverride> SyncPointSchemaOverrides
    {
        get => syncPointSchemaOverrides;
        set
        {
            if (Equals(syncPointSchemaOverrides, value)) return;
            syncPointSchemaOverrides = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Looks up a ClipHeaderResource by this resource's instance number and returns its ClipName;
    /// the null-conditional yields null when Find returns null.
    /// </summary>
    public string? DisplayName => BRADATO.Query.Find<ClipHeaderResource>(Key.Instance)?.ClipName;

    /// <summary>
    /// Stream layout, in order: uint version, int event count, each event as a uint type code plus
    /// its payload, int override count, and each override as a ulong base schema, an int sync-point
    /// count and that many SyncPoint records. The helper calls and each nested Read advance the
    /// same stream, so the order of calls here is the format.
    /// </summary>
    public override void Read(Stream stream)
    {
        var helper = new BinaryStreamWrapper(stream);
        Version = helper.ReadUInt32();
        // The check runs once Version holds the value just read, and before the event count is
        // consumed.
        this.CheckVersion(6, 0);
        // A zero or negative count means the loop body never runs, which leaves an empty list.
        var count = helper.ReadInt32();
        // Clear keeps the same list instance, so the EventData setter does not run and no
        // notification is raised for the list itself.
        EventData.Clear();
        for (var i = 0; i < count; i++)
        {
            // The type code comes before each payload and decides which subclass is created, and
            // therefore how much is read next. For example, Parent leads to seven uint reads and
            // Sound to three.
            var type = (ClipEventType)helper.ReadUInt32();
            // An unknown code throws NotSupportedException; events already added stay in
            // EventData, and the stream is left just past the code that could not be handled.
            ClipEventData item = type switch
            {
                ClipEventType.Parent => new ParentEventData(),
                ClipEventType.Unparent => new UnparentEventData(),
                ClipEventType.Sound => new SoundEventData(),
                ClipEventType.Script => new ScriptEventData(),
                ClipEventType.OverrideIKFrameRange => new OverrideIKFrameRangeData(),
                ClipEventType.OverrideReferenceMotionFrameRange => new OverrideReferenceMotionFrameRangeData(),
                ClipEventType.AdvanceFlipBook => new AdvanceFlipbookEventData(),
                ClipEventType.TimelineScript => new TimelineScriptEventData(),
                ClipEventType.ClientLocationRestore => new ClientLocationRestoreEventData(),
                ClipEventType.ClientLocationCapture => new ClientLocationCaptureEventData(),
                ClipEventType.DisableLocomotionVFXEvent => new DisableLocomotionVFXEventData(),
                ClipEventType.EnableLocomotionVFXEvent => new EnableLocomotionVFXEventData(),
                ClipEventType.UnmuteLocomotionSoundEvent => new UnmuteLocomotionSoundEventData(),
                ClipEventType.DisableTerrainAlignmentFrameRange => new DisableTerrainAlignmentFrameRangeData(),
                ClipEventType.MuteLocomotionSoundEvent => new MuteLocomotionSoundEventData(),
                ClipEventType.PreFootstepEvent => new PreFootstepEventData(),
                ClipEventType.DisableDropShadowEvent => new DisableDropShadowEventData(),
                ClipEventType.EnableDropShadowEvent => new EnableDropShadowEventData(),
                _ => throw new NotSupportedException($"Item type {type} is not supported")
            };
            // Reads the payload only, because the type code was consumed above.
            item.Read(stream);
            // The item is added only after its payload has been read, so an item whose Read throws
            // does not appear in the list.
            EventData.Add(item);
        }

        // The overrides section starts directly after the last event payload, so an event payload
        // read with the wrong length would shift this count.
        var overrideCount = helper.ReadInt32();
        // Replaces the list through its setter, so a new instance is assigned and change handling
        // runs, unlike EventData above, which is cleared in place.
        SyncPointSchemaOverrides = new();
        for (var i = 0; i < overrideCount; i++)
        {
            var schemaOverride = new SyncPointSchemaOverride();
            // The base schema is a 64-bit value and is read before its sync-point count.
            schemaOverride.BaseSyncPointSchema = helper.ReadUInt64();
            var syncPointCount = helper.ReadInt32();
            // Each SyncPoint consumes its own record; a zero or negative count leaves Overrides
            // empty.
            for (var j = 0; j < syncPointCount; j++)
            {
                var syncPoint = new SyncPoint();
                syncPoint.Read(stream);
                schemaOverride.Overrides.Add(syncPoint);
            }
            // The override is added only after all of its sync points are read, so a failure
            // partway through leaves it out of the list.
            SyncPointSchemaOverrides.Add(schemaOverride);
        }
    }

    /// <summary>
    /// Mirrors Read field for field; no version check is made here, so whatever Version holds is
    /// written.
    /// </summary>
    public override void Write(Stream stream)
    {
        var helper = new BinaryStreamWrapper(stream);
        helper.Write(Version);
        // The count is written as an int, matching ReadInt32 on the reading side.
        helper.Write(EventData.Count);
        foreach (var item in EventData)
        {
            // The code comes from the item's Type property, so it must match the Read switch case
            // that creates this subclass, or the data will not read back into the same class.
            helper.Write((uint)item.Type);
            item.Write(stream);
        }
        // Written after all event payloads, which is where Read expects it.
        helper.Write(SyncPointSchemaOverrides.Count);
        foreach (var schemaOverride in SyncPointSchemaOverrides)
        {
            helper.Write(schemaOverride.BaseSyncPointSchema);
            // The count precedes the records so Read knows how many SyncPoint records follow. For
            // example, an override with two sync points writes a ulong, then the int 2, then two
            // SyncPoint records.
            helper.Write(schemaOverride.Overrides.Count);
            foreach (var syncPoint in schemaOverride.Overrides)
                syncPoint.Write(stream);
        }
    }

    /// <summary>
    /// One schema override: a base schema value and the list of sync points stored with it. These
    /// are plain auto-properties, so edits here raise no notifications.
    /// </summary>
    public class SyncPointSchemaOverride
    {
        public ulong BaseSyncPointSchema { get; set; }
        public List<SyncPoint> Overrides { get; set; }

        /// <summary>
        /// Overrides starts as an empty list so that Read can add to it straight away.
        /// </summary>
        public SyncPointSchemaOverride() => Overrides = new();
    }
    
    /// <summary>
    /// The attribute lists concrete event classes, but which classes a stream can actually produce
    /// is decided by the switch in the outer Read.
    /// </summary>
    [NewItemTypes(new[] {
        typeof(ParentEventData),
        typeof(UnparentEventData),
        typeof(ScriptEventData),
        typeof(SoundEventData),
        typeof(AdvanceFlipbookEventData),
        typeof(ClientLocationCaptureEventData),
        typeof(ClientLocationRestoreEventData),
        typeof(UnmuteLocomotionSoundEventData),
        typeof(PreFootstepEventData),
        typeof(DisableLocomotionVFXEventData),
        typeof(OverrideIKFrameRangeData),
        typeof(DisableTerrainAlignmentFrameRangeData),
        typeof(MuteLocomotionSoundEventData)
    })]
    public abstract class ClipEventData : Serializable
    {
        // The outer Read never uses this; the outer Write emits it before the payload. Each
        // subclass therefore returns the enum member that the Read switch maps back to that same
        // class.
        public abstract ClipEventType Type { get; }

        /// <inheritdoc />
        protected ClipEventData() { }
    }
    
    /// <summary>
    /// The payload is seven uint values, read and written in declaration order from U1 to U7.
    /// </summary>
    public class ParentEventData : ClipEventData
    {
        private uint u1, u2, u3, u4, u5, u6, u7;
        
        public override ClipEventType Type => ClipEventType.Parent;
        /// <summary>
        /// Like every event field here, the setter skips equal values and raises OnPropertyChanged
        /// only; it does not set the owning resource's IsChanged.
        /// </summary>
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public uint U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }
        public uint U6 { get => u6; set { if (u6 == value) return; u6 = value; OnPropertyChanged(); } }
        public uint U7 { get => u7; set { if (u7 == value) return; u7 = value; OnPropertyChanged(); } }
        /// <summary>
        /// The order of reads must match Write exactly, because nothing in the payload marks where
        /// one field ends and the next begins.
        /// </summary>
        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            U5 = helper.ReadUInt32();
            U6 = helper.ReadUInt32();
            U7 = helper.ReadUInt32();
        }
        /// <summary>
        /// Writes the payload only; the outer Write has already written the type code.
        /// </summary>
        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            helper.Write(U5);
            helper.Write(U6);
            helper.Write(U7);
        }
    }

    /// <summary>
    /// Same seven-uint layout as ParentEventData; only the Type code, written by the outer Write,
    /// tells the two apart in a stream.
    /// </summary>
    public class UnparentEventData : ClipEventData
    {
        private uint u1, u2, u3, u4, u5, u6, u7;
        
        public override ClipEventType Type => ClipEventType.Unparent;

        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public uint U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }
        public uint U6 { get => u6; set { if (u6 == value) return; u6 = value; OnPropertyChanged(); } }
        public uint U7 { get => u7; set { if (u7 == value) return; u7 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            U5 = helper.ReadUInt32();
            U6 = helper.ReadUInt32();
            U7 = helper.ReadUInt32();
        }
        
        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            helper.Write(U5);
            helper.Write(U6);
            helper.Write(U7);
        }
    }

    /// <summary>
    /// The payload is three uints.
    /// </summary>
    public class SoundEventData : ClipEventData
    {
        private uint u1, u2, u3;
        
        public override ClipEventType Type => ClipEventType.Sound;

        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }
        
        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }
    
    /// <summary>
    /// The payload is four uints followed by one float.
    /// </summary>
    public class ScriptEventData : ClipEventData
    {
        private uint u1, u2, u3, u4;
        private float u5;
        
        public override ClipEventType Type => ClipEventType.Script;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public float U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            // The fifth field is read as a float, so Write must also write it as a float for the
            // value to round-trip.
            U5 = helper.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            helper.Write(U5);
        }
    }

    /// <summary>
    /// The payload is three uints followed by a fixed block of 19 floats.
    /// </summary>
    public class OverrideReferenceMotionFrameRangeData : ClipEventData
    {
        private uint u1, u2, u3;
        private float[]? floats;
        
        public override ClipEventType Type => ClipEventType.OverrideReferenceMotionFrameRange;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        /// <summary>
        /// Equals compares array references, so replacing the array with one of equal contents
        /// still notifies, while editing elements in place raises nothing.
        /// </summary>
        public float[]? Floats { get => floats; set { if (Equals(floats, value)) return; floats = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            // Always allocates exactly 19 elements and replaces any existing array, so after Read
            // the length is 19.
            Floats = new float[19];
            for (var i = 0; i < Floats.Length; i++)
                Floats[i] = helper.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            // Always emits exactly 19 floats whatever the array length: a shorter array is padded
            // with 0.0f, and elements past index 18 are not written. For example, a 17-element
            // array writes its 17 values and then two zeros.
            for (var i = 0; i < 19; i++)
            {
                if (i >= Floats!.Length)
                    helper.Write(0.0f);
                else
                    helper.Write(Floats[i]);
            }
        }
    }
    
    /// <summary>
    /// The payload is four uints.
    /// </summary>
    public class OverrideIKFrameRangeData : ClipEventData
    {
        private uint u1, u2, u3, u4;
        
        public override ClipEventType Type => ClipEventType.OverrideIKFrameRange;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        
        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
        }
    }

    /// <summary>
    /// The payload is two uints.
    /// </summary>
    public class AdvanceFlipbookEventData : ClipEventData
    {
        private uint u1, u2;
        public override ClipEventType Type => ClipEventType.AdvanceFlipBook;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
        }
    }

    /// <summary>
    /// The payload is three uints.
    /// </summary>
    public class TimelineScriptEventData : ClipEventData
    {
        private uint u1, u2, u3;
        public override ClipEventType Type => ClipEventType.TimelineScript;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }

    /// <summary>
    /// The payload is three uints; ClientLocationRestoreEventData has the same layout and differs
    /// only in its Type code.
    /// </summary>
    public class ClientLocationCaptureEventData : ClipEventData
    {
        private uint u1, u2, u3;
        public override ClipEventType Type => ClipEventType.ClientLocationCapture;

        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }

    public class ClientLocationRestoreEventData : ClipEventData
    {
        private uint u1, u2, u3;
        public override ClipEventType Type => ClipEventType.ClientLocationRestore;

        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }

    /// <summary>
    /// The payload is two uints; DisableDropShadowEventData shares this layout and is told apart
    /// only by the Type code.
    /// </summary>
    public class EnableDropShadowEventData : ClipEventData
    {
        private uint u1, u2;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }

        public override ClipEventType Type => ClipEventType.EnableDropShadowEvent;

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
        }
    }
    
    public class DisableDropShadowEventData : ClipEventData
    {
        private uint u1, u2;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }

        public override ClipEventType Type => ClipEventType.DisableDropShadowEvent;

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
        }
    }
    
    /// <summary>
    /// The payload is four uints followed by a ushort, so the next event's type code begins right
    /// after the 16-bit field.
    /// </summary>
    public class DisableLocomotionVFXEventData : ClipEventData
    {
        private uint u1, u2, u3, u4;
        private ushort u5;

        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public ushort U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }

        public override ClipEventType Type => ClipEventType.DisableLocomotionVFXEvent;

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            // The last field is read as 16 bits, and Write must also write it as 16 bits to keep
            // the payload length the same.
            U5 = helper.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            // U5 has type ushort, matching the ReadUInt16 in Read.
            helper.Write(U5);
        }
    }
    
    /// <summary>
    /// Same layout as DisableLocomotionVFXEventData: four uints and then a ushort.
    /// </summary>
    public class EnableLocomotionVFXEventData : ClipEventData
    {
        private uint u1, u2, u3, u4;
        private ushort u5;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public ushort U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }

        public override ClipEventType Type => ClipEventType.EnableLocomotionVFXEvent;

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            U5 = helper.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            helper.Write(U5);
        }
    }

    /// <summary>
    /// The payload is three uints; MuteLocomotionSoundEventData uses the same layout.
    /// </summary>
    public class UnmuteLocomotionSoundEventData : ClipEventData
    {
        private uint u1, u2, u3;
        
        public override ClipEventType Type => ClipEventType.UnmuteLocomotionSoundEvent;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }

    /// <summary>
    /// The payload is five uints.
    /// </summary>
    public class DisableTerrainAlignmentFrameRangeData : ClipEventData
    {
        private uint u1, u2, u3, u4, u5;
        
        public override ClipEventType Type => ClipEventType.DisableTerrainAlignmentFrameRange;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }
        public uint U4 { get => u4; set { if (u4 == value) return; u4 = value; OnPropertyChanged(); } }
        public uint U5 { get => u5; set { if (u5 == value) return; u5 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
            U4 = helper.ReadUInt32();
            U5 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
            helper.Write(U4);
            helper.Write(U5);
        }
    }

    /// <summary>
    /// The payload is three uints, the same layout as the unmute event.
    /// </summary>
    public class MuteLocomotionSoundEventData : ClipEventData
    {
        private uint u1, u2, u3;
        
        public override ClipEventType Type => ClipEventType.MuteLocomotionSoundEvent;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }
        public uint U3 { get => u3; set { if (u3 == value) return; u3 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
            U3 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
            helper.Write(U3);
        }
    }

    /// <summary>
    /// The payload is two uints.
    /// </summary>
    public class PreFootstepEventData : ClipEventData
    {
        private uint u1, u2;
        
        public override ClipEventType Type => ClipEventType.PreFootstepEvent;
        
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; OnPropertyChanged(); } }
        public uint U2 { get => u2; set { if (u2 == value) return; u2 = value; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            U1 = helper.ReadUInt32();
            U2 = helper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var helper = new BinaryStreamWrapper(stream);
            helper.Write(U1);
            helper.Write(U2);
        }
    }
}
