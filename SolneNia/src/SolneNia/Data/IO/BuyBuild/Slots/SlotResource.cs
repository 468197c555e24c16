/*
 * Reads and writes a tagged, versioned resource holding five groups of slots: routing, container,
 * effect, target and cone. The stream stores all five counts first, then each group in that order.
 * Within a group it stores one field at a time for every slot (all name hashes, then all bone
 * hashes, and so on) rather than slot by slot. ReadData therefore fills each list with blank slots
 * before reading any field, and WriteData must emit the same columns in the same order, including
 * the version-gated container flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild.Slots;

public class SlotResource : LinkedResource, IVersionResource
{
    /// <summary>
    /// Resource type value used to build the key of a resource made with the parameterless
    /// constructor.
    /// </summary>
    public static uint Type = 3540272417u;

    /// <summary>
    /// Starts with five empty lists and Version 10, so a new resource writes both version-gated
    /// container flag columns.
    /// </summary>
    public SlotResource(IResourceKey key) : base(key)
    {
        ContainerSlots = new List<ContainerSlot>();
        RoutingSlots = new List<RoutingSlot>();
        EffectSlots = new List<EffectSlot>();
        TargetSlots = new List<TargetSlot>();
        ConeSlots = new List<ConeSlot>();

        Version = 10;
    }

    public SlotResource() : this(new ResourceKey(Type))
    {
    }

    /// <summary>
    /// Four-character tag that ReadData checks through ReadTag and WriteData emits through WriteTag
    /// before the version.
    /// </summary>
    protected override string Tag => "RSLT";

    /// <summary>
    /// This and the other list setters compare by reference only. Replacing the list marks the
    /// resource changed, but adding items to the existing list does not.
    /// </summary>
    public List<ContainerSlot> ContainerSlots
    {
        get => _containerSlots;
        set
        {
            if (Equals(_containerSlots, value)) return;
            _containerSlots = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<RoutingSlot> RoutingSlots
    {
        get => _routingSlots;
        set
        {
            if (Equals(_routingSlots, value)) return;
            _routingSlots = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<EffectSlot> EffectSlots
    {
        get => _effectSlots;
        set
        {
            if (Equals(_effectSlots, value)) return;
            _effectSlots = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<TargetSlot> TargetSlots
    {
        get => _targetSlots;
        set
        {
            if (Equals(_targetSlots, value)) return;
            _targetSlots = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    public List<ConeSlot> ConeSlots
    {
        get => _coneSlots;
        set
        {
            if (Equals(_coneSlots, value)) return;
            _coneSlots = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Version decides which container flag columns are read and written: 9 or more adds
    /// UnknownFlag, 10 or more also adds UnknownFlag2.
    /// </summary>
    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged();
        }
    }

    /// <summary>
    ///     Gets all slots in the resource.
    /// </summary>
    /// <returns>The list of slots.</returns>
    public IEnumerable<Slot> AllSlots()
    {
        // Union drops duplicates under the default equality comparer, so a slot object held in two
        // lists appears once. The order here (target, cone, container, effect, routing) differs
        // from the stream order.
        return TargetSlots.OfType<Slot>().Union(ConeSlots).Union(ContainerSlots).Union(EffectSlots).Union(RoutingSlots);
    }

    /// <summary>
    /// Columns must be read in the exact order WriteData emits them, because nothing in the stream
    /// marks where one column ends.
    /// </summary>
    public override void ReadData(Stream stream, IReferenceList references)
    {
        var br = new BinaryStreamWrapper(stream);
        ReadTag(stream);
        Version = br.ReadUInt32();
        // Called right after the version is read, before any slot data.
        this.CheckVersion(10, 0);

        // All five counts come first in the group order routing, container, effect, target, cone,
        // and each is bounds-checked against the remaining bytes.
        var count = ReadSlotCount(br, stream);
        RoutingSlots = new List<RoutingSlot>();
        // Blank slots are created up front because the following column readers fill every slot of
        // a group one field at a time.
        for (var i = 0; i < count; i++) RoutingSlots.Add(new RoutingSlot());

        count = ReadSlotCount(br, stream);
        ContainerSlots = new List<ContainerSlot>();
        for (var i = 0; i < count; i++) ContainerSlots.Add(new ContainerSlot());

        count = ReadSlotCount(br, stream);
        EffectSlots = new List<EffectSlot>();
        for (var i = 0; i < count; i++) EffectSlots.Add(new EffectSlot());

        count = ReadSlotCount(br, stream);
        TargetSlots = new List<TargetSlot>();

        for (var i = 0; i < count; i++) TargetSlots.Add(new TargetSlot());

        count = ReadSlotCount(br, stream);
        ConeSlots = new List<ConeSlot>();
        for (var i = 0; i < count; i++) ConeSlots.Add(new ConeSlot());

        // These are the same for all slots.
        Action<IEnumerable<Slot>> nameHashReader = slots =>
        {
            foreach (var slot in slots) slot.NameHash = br.ReadUInt32();
        };
        Action<IEnumerable<Slot>> boneHashReader = slots =>
        {
            foreach (var slot in slots) slot.BoneNameHash = br.ReadUInt32();
        };

        // A group with no slots stores no offset count at all. Otherwise the count may be smaller
        // than the slot count, and entry i goes to slot i. For example, with 3 slots and a count
        // of 1, only slot 0 gets an offset, and slots 1 and 2 keep the Offset a fresh slot starts
        // with.
        Action<IEnumerable<Slot>> offsetReader = slots =>
        {
            if (slots.Any())
            {
                var offsetCount = br.ReadInt32();
                // A count above the slot count is rejected. A negative count passes this check and
                // simply reads no entries.
                if (offsetCount > slots.Count())
                    throw new InvalidDataException("Offset count exceeds the number of slots.");
                for (var i = 0; i < offsetCount; i++)
                {
                    var slot = slots.ElementAt(i);
                    var offset = new SlotOffset();
                    offset.Position = br.DeserializeVector3();
                    offset.Rotation = br.DeserializeVector3();
                    slot.Offset = offset;
                }
            }
        };

        Action<IEnumerable<Slot>> transformReader = slots =>
        {
            foreach (var slot in slots) slot.Transform = br.DeserializeMatrix4X3();
        };
        
        // Routing group layout: name hashes, bone hashes, transforms, then offsets. Effect and
        // target slots use the same layout.
        nameHashReader(RoutingSlots);
        boneHashReader(RoutingSlots);
        transformReader(RoutingSlots);
        offsetReader(RoutingSlots);

        // Container slots add their own columns between the bone hashes and the transforms.
        nameHashReader(ContainerSlots);
        boneHashReader(ContainerSlots);

        // Read sizes and flags.
        Action<IEnumerable<ContainerSlot>> sizeReader = slots =>
        {
            foreach (var slot in slots) slot.ContainerSize = br.ReadByte();
        };
        Action<IEnumerable<ContainerSlot>> typesReader = slots =>
        {
            foreach (var slot in slots) slot.SlotTypeSet = br.ReadUInt64();
        };
        Action<IEnumerable<ContainerSlot>> locksReader = slots =>
        {
            foreach (var slot in slots) slot.SlotDirectionLocked = br.ReadByte();
        };

        Action<IEnumerable<ContainerSlot>> unknFlagReader = slots =>
        {
            foreach (var slot in slots) slot.UnknownFlag = br.ReadByte();
        };

        Action<IEnumerable<ContainerSlot>> unknFlag2Reader = slots =>
        {
            foreach (var slot in slots) slot.UnknownFlag2 = br.ReadByte();
        };

        Action<IEnumerable<ContainerSlot>> legacyHashReader = slots =>
        {
            foreach (var slot in slots) slot.LegacyHash = br.ReadUInt32();
        };

        sizeReader(ContainerSlots);
        typesReader(ContainerSlots);
        locksReader(ContainerSlots);

        // A version 8 stream has neither flag column, version 9 has only UnknownFlag, and version
        // 10 has both, each placed before the legacy hashes.
        if (Version >= 9)
            unknFlagReader(ContainerSlots);
        if (Version >= 10)
            unknFlag2Reader(ContainerSlots);

        legacyHashReader(ContainerSlots);
        transformReader(ContainerSlots);
        offsetReader(ContainerSlots);

        nameHashReader(EffectSlots);
        boneHashReader(EffectSlots);
        transformReader(EffectSlots);
        offsetReader(EffectSlots);

        nameHashReader(TargetSlots);
        boneHashReader(TargetSlots);
        transformReader(TargetSlots);
        offsetReader(TargetSlots);

        // Cone slots put their radius and angle pairs after the transforms and before the offsets.
        nameHashReader(ConeSlots);
        boneHashReader(ConeSlots);
        transformReader(ConeSlots);

        // Radius and angle alternate per slot (radius, angle, radius, angle…) instead of forming
        // two separate columns.
        Action<IEnumerable<ConeSlot>> coneSlotParamsReader = slots =>
        {
            foreach (var slot in slots)
            {
                slot.Radius = br.ReadFloat();
                slot.Angle = br.ReadFloat();
            }
        };

        coneSlotParamsReader(ConeSlots);

        offsetReader(ConeSlots);
    }

    /// <summary>
    /// Mirrors ReadData: tag, version, five counts, then the same per-group columns in the same
    /// order.
    /// </summary>
    public override void WriteData(Stream stream, IReferenceList references)
    {
        var bw = new BinaryStreamWrapper(stream);
        WriteTag(stream);
        bw.Write(Version);

        // Counts are written as int and ReadSlotCount reads Int32, so the two sides agree on
        // width.
        bw.Write(RoutingSlots.Count);
        bw.Write(ContainerSlots.Count);
        bw.Write(EffectSlots.Count);
        bw.Write(TargetSlots.Count);
        bw.Write(ConeSlots.Count);

        Action<IEnumerable<Slot>> nameHashWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.NameHash);
        };
        Action<IEnumerable<Slot>> boneHashWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.BoneNameHash);
        };
        Action<IEnumerable<ContainerSlot>> sizeWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.ContainerSize);
        };
        Action<IEnumerable<ContainerSlot>> typesWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.SlotTypeSet);
        };
        Action<IEnumerable<ContainerSlot>> locksWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.SlotDirectionLocked);
        };

        Action<IEnumerable<ContainerSlot>> unknFlagWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.UnknownFlag);
        };

        Action<IEnumerable<ContainerSlot>> unknFlag2Writer = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.UnknownFlag2);
        };

        Action<IEnumerable<ContainerSlot>> legacyHashWriter = slots =>
        {
            foreach (var slot in slots) bw.Write(slot.LegacyHash);
        };

        Action<IEnumerable<Slot>> transformWriter = slots =>
        {
            foreach (var slot in slots) bw.SerializeMatrix4X3(slot.Transform);
        };
        Action<IEnumerable<Slot>> offsetWriter = slots =>
        {
            if (slots.Any())
            {
                // Offsets are written in slot order and without an index, up to the last
                // non-default one: ReadData assigns entry i to slot i.
                var nonzeroOffsets = slots.Reverse().SkipWhile(x => x.Offset.IsDefault).Reverse().ToArray();
                // Example: offsets [A, default, B, default] trim to [A, default, B], so the count
                // written is 3. The inner default is kept so that B still lands on slot 2 when
                // read back.
                bw.Write(nonzeroOffsets.Length);

                foreach (var slot in nonzeroOffsets)
                {
                    bw.SerializeVector3(slot.Offset.Position);
                    bw.SerializeVector3(slot.Offset.Rotation);
                }
            }
        };
        Action<IEnumerable<ConeSlot>> radiusAngleWriter = slots =>
        {
            foreach (var slot in slots)
            {
                bw.Write(slot.Radius);
                bw.Write(slot.Angle);
            }
        };

        nameHashWriter(RoutingSlots);
        boneHashWriter(RoutingSlots);
        transformWriter(RoutingSlots);
        offsetWriter(RoutingSlots);

        nameHashWriter(ContainerSlots);
        boneHashWriter(ContainerSlots);
        sizeWriter(ContainerSlots);
        typesWriter(ContainerSlots);
        locksWriter(ContainerSlots);

        // With Version below 9 or 10, the matching flag values are not written, so they are lost
        // on a later read.
        if (Version >= 9)
            unknFlagWriter(ContainerSlots);
        if (Version >= 10)
            unknFlag2Writer(ContainerSlots);

        legacyHashWriter(ContainerSlots);
        transformWriter(ContainerSlots);
        offsetWriter(ContainerSlots);

        nameHashWriter(EffectSlots);
        boneHashWriter(EffectSlots);
        transformWriter(EffectSlots);
        offsetWriter(EffectSlots);

        nameHashWriter(TargetSlots);
        boneHashWriter(TargetSlots);
        transformWriter(TargetSlots);
        offsetWriter(TargetSlots);

        nameHashWriter(ConeSlots);
        boneHashWriter(ConeSlots);
        transformWriter(ConeSlots);
        // Radius and angle pairs go before the cone offsets to match the order in ReadData.
        radiusAngleWriter(ConeSlots);

        offsetWriter(ConeSlots);
    }

    /// <summary>
    /// Reads one group's count and, on a seekable stream, rejects counts the remaining bytes cannot
    /// hold. For example, with 40 bytes left the limit is 5, so 6 throws. Non-seekable streams skip
    /// this check, and a negative count passes and yields an empty group.
    /// </summary>
    private static int ReadSlotCount(BinaryStreamWrapper br, Stream stream)
    {
        var count = br.ReadInt32();
        // Every slot stores at least a name hash and a bone hash (8 bytes).
        if (stream.CanSeek && count > (stream.Length - stream.Position) / 8)
            throw new InvalidDataException("Slot count exceeds the remaining data.");
        return count;
    }

    /// <summary>
    /// Backing fields for the properties above; the list setters and Version setter compare against
    /// these before marking a change.
    /// </summary>
    private List<ContainerSlot> _containerSlots;
    private List<RoutingSlot> _routingSlots;
    private List<EffectSlot> _effectSlots;
    private List<TargetSlot> _targetSlots;
    private List<ConeSlot> _coneSlots;
    private uint _version;
}
