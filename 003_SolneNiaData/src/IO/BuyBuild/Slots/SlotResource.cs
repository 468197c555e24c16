/*
 * Reads and writes a slot resource made of a tag, a version, five counts and then five groups of
 * slots: routing, container, effect, target and cone. Each group is stored field by field rather
 * than slot by slot. ReadData first creates the right number of blank slots per group, then runs
 * small lambdas that each fill one field across every slot of a group before moving to the next
 * field. WriteData runs the mirror lambdas in exactly the same order, so the two methods form one
 * format contract: any change to group order, field order or field width must be made in both. The
 * list properties raise a change notification only when a different list instance is assigned.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild.Slots
{
    public class SlotResource : LinkedResource
    {
        /// <summary>
        /// Starts as an empty resource at version 8. WriteData on a fresh instance emits the tag,
        /// the version and five zero counts, with no per-slot data and no offset counts.
        /// </summary>
        public SlotResource(IResourceKey key) : base(key)
        {
            container_slots = new List<ContainerSlot>();
            routing_slots = new List<RoutingSlot>();
            effect_slots = new List<EffectSlot>();
            target_slots = new List<TargetSlot>();
            cone_slots = new List<ConeSlot>();
            version = 0x8;
        }

        public SlotResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Written back unchanged by WriteData. ReadData assigns this field directly, so reading a
        /// stream never raises the Version notification.
        /// </summary>
        private uint version;
        public uint Version
        {
            set
            {
                if (value != version)
                {
                    version = value;
                    OnPropertyChanged(nameof(Version));
                }
            }
            get { return version; }
        }

        private List<ContainerSlot> container_slots;
        public List<ContainerSlot> ContainerSlots
        {
            set
            {
                // List<T> does not override Equals, so this is a reference comparison. Reassigning
                // the same list raises nothing, and adding or removing items never raises
                // ContainerSlots.
                if (!Object.Equals(value, container_slots))
                {
                    container_slots = value;
                    OnPropertyChanged(nameof(ContainerSlots));
                }
            }
            get { return container_slots; }
        }

        private List<RoutingSlot> routing_slots;
        public List<RoutingSlot> RoutingSlots
        {
            set
            {
                if (!Object.Equals(value, routing_slots))
                {
                    routing_slots = value;
                    OnPropertyChanged(nameof(RoutingSlots));
                }
            }
            get { return routing_slots; }
        }

        private List<EffectSlot> effect_slots;
        public List<EffectSlot> EffectSlots
        {
            set
            {
                if (!Object.Equals(value, effect_slots))
                {
                    effect_slots = value;
                    OnPropertyChanged(nameof(EffectSlots));
                }
            }
            get { return effect_slots; }
        }

        private List<TargetSlot> target_slots;
        public List<TargetSlot> TargetSlots
        {
            set
            {
                if (!Object.Equals(value, target_slots))
                {
                    target_slots = value;
                    OnPropertyChanged(nameof(TargetSlots));
                }
            }
            get { return target_slots; }
        }

        private List<ConeSlot> cone_slots;
        public List<ConeSlot> ConeSlots
        {
            set
            {
                if (!Object.Equals(value, cone_slots))
                {
                    cone_slots = value;
                    OnPropertyChanged(nameof(ConeSlots));
                }
            }
            get { return cone_slots; }
        }

        protected override string Tag { get { return "RSLT"; } }

        /// <inheritdoc/>
        public override void ReadData(System.IO.Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            // Stored straight into the field, so no property notification fires during a read; the
            // same is true of the five lists below.
            version = s.ReadUInt32();
            // int slot_count
            int c = s.ReadInt32();
            // Blank slots are created up front so the field lambdas below can fill them in place.
            // These are new list instances that replace any lists set earlier.
            routing_slots = new List<RoutingSlot>();
            for (int i = 0; i < c; i++)
            {
                routing_slots.Add(new RoutingSlot());
            }            
            c = s.ReadInt32();
            container_slots = new List<ContainerSlot>();
            for (int i = 0; i < c; i++)
            {
                container_slots.Add(new ContainerSlot());
            }
            c = s.ReadInt32();
            effect_slots = new List<EffectSlot>();
            for (int i = 0; i < c; i++)
            {
                effect_slots.Add(new EffectSlot());
            }
            c = s.ReadInt32();
            target_slots = new List<TargetSlot>();
            for (int i = 0; i < c; i++)
            {
                target_slots.Add(new TargetSlot());
            }
            c = s.ReadInt32();
            cone_slots = new List<ConeSlot>();
            for (int i = 0; i < c; i++)
            {
                cone_slots.Add(new ConeSlot());
            }

            // Each lambda captures the wrapper s and reads one field for every slot of the group
            // it is given before returning, which is what makes the layout column-wise.
            var deserialize_name_hash = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    slot.NameHash = s.ReadUInt32();
                }
            });

            var deserialize_bone_name_hash = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    slot.BoneNameHash = s.ReadUInt32();
                }
            });

            // The four container-only fields differ in width: size and direction lock take one
            // byte each, the type set takes eight bytes and the legacy hash takes four.
            var deserialize_container_size = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    slot.ContainerSize = s.ReadByte();
                }
            });

            var deserialize_slot_type_set = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    slot.SlotTypeSet = s.ReadUInt64();
                }
            });

            var deserialize_slot_direction_locked = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    slot.SlotDirectionLocked = s.ReadByte();
                }
            });

            var deserialize_legacy_hash = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    slot.LegacyHash = s.ReadUInt32();
                }
            });

            // Unlike every other field, offsets carry their own count, and that count is read only
            // when the group already has slots; it is read into the shared variable c. The first c
            // slots receive offsets in order, and the remaining slots keep the offset they were
            // created with. For example, with 4 slots and a stored count of 2, slots 0 and 1 get
            // offsets and slots 2 and 3 do not.
            var deserialize_offset = new Action<IEnumerable<Slot>>(slots =>
            {
                if (slots.Any())
                {
                    c = s.ReadInt32();
                    for (int i = 0; i < c; i++)
                    {
                        Slot slot = slots.ElementAt(i);
                        SlotOffset offset = new SlotOffset();
                        offset.Position = s.DeserializeVector3();
                        offset.Rotation = s.DeserializeVector3();
                        slot.Offset = offset;
                    }
                }
            });

            var deserialize_transform = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    slot.Transform = s.DeserializeMatrix4X3();
                }
            });

            // Each cone slot stores its radius and then its angle as two floats.
            var deserialize_cone = new Action<IEnumerable<ConeSlot>>(slots =>
            {
                foreach (ConeSlot slot in slots)
                {
                    slot.Radius = s.ReadFloat();
                    slot.Angle = s.ReadFloat();
                }
            });

            // Routing, effect and target groups use the same four-field sequence. Containers add
            // four fields between the bone hash and the transform, and cones insert radius and
            // angle between the transform and the offsets. This must match WriteData exactly,
            // because nothing in the stream marks where one field run ends.
            deserialize_name_hash(routing_slots);
            deserialize_bone_name_hash(routing_slots);
            deserialize_transform(routing_slots);
            deserialize_offset(routing_slots);

            deserialize_name_hash(container_slots);
            deserialize_bone_name_hash(container_slots);
            deserialize_container_size(container_slots);
            deserialize_slot_type_set(container_slots);
            deserialize_slot_direction_locked(container_slots);
            deserialize_legacy_hash(container_slots);
            deserialize_transform(container_slots);
            deserialize_offset(container_slots);

            deserialize_name_hash(effect_slots);
            deserialize_bone_name_hash(effect_slots);
            deserialize_transform(effect_slots);
            deserialize_offset(effect_slots);

            deserialize_name_hash(target_slots);
            deserialize_bone_name_hash(target_slots);
            deserialize_transform(target_slots);
            deserialize_offset(target_slots);

            deserialize_name_hash(cone_slots);
            deserialize_bone_name_hash(cone_slots);
            deserialize_transform(cone_slots);
            deserialize_cone(cone_slots);
            deserialize_offset(cone_slots);
        }

        /// <inheritdoc/>
        public override void WriteData(System.IO.Stream stream, IReferenceList references)
        {
            // All five counts are written before any slot data, matching the block the reader
            // consumes first.
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            s.Write(version);
            s.Write(routing_slots.Count);
            s.Write(container_slots.Count);
            s.Write(effect_slots.Count);
            s.Write(target_slots.Count);
            s.Write(cone_slots.Count);

            var serialize_name_hash = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    s.Write(slot.NameHash);
                }
            });

            var serialize_bone_name_hash = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    s.Write(slot.BoneNameHash);
                }
            });

            var serialize_container_size = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    s.Write(slot.ContainerSize);
                }
            });

            var serialize_slot_type_set = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    s.Write(slot.SlotTypeSet);
                }
            });

            var serialize_slot_direction_locked = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    s.Write(slot.SlotDirectionLocked);
                }
            });

            var serialize_legacy_hash = new Action<IEnumerable<ContainerSlot>>(slots =>
            {
                foreach (ContainerSlot slot in slots)
                {
                    s.Write(slot.LegacyHash);
                }
            });

            var serialize_offset = new Action<IEnumerable<Slot>>(slots =>
            {
                // An empty group writes no offset count at all, which matches the reader: it reads
                // a count only when the group holds slots.
                if (slots.Any())
                {
                    // Offsets are written for the leading slots up to the last one that is not
                    // default, because the reader assigns them to the leading slots in order.
                    var items = slots.Take(slots.Select((x, i) => x.Offset.IsDefault ? 0 : i + 1).Max()).ToArray();
                    // Each slot maps to its 1-based index if its offset is not default and to 0 if
                    // it is, and the maximum of these values becomes the count. For offsets [set,
                    // default, set, default] the values are 1, 0, 3, 0, so three offsets are
                    // written, including the default one in the middle. If every offset is
                    // default, the count is 0 and nothing follows it.
                    s.Write(items.Length);
                    foreach (Slot slot in items)
                    {
                        s.SerializeVector3(slot.Offset.Position);
                        s.SerializeVector3(slot.Offset.Rotation);
                    }
                }
            });

            var serialize_transform = new Action<IEnumerable<Slot>>(slots =>
            {
                foreach (Slot slot in slots)
                {
                    s.SerializeMatrix4X3(slot.Transform);
                }
            });

            // Radius is written before angle, mirroring deserialize_cone.
            var serialize_cone = new Action<IEnumerable<ConeSlot>>(slots =>
            {
                foreach (ConeSlot slot in slots)
                {
                    s.Write(slot.Radius);
                    s.Write(slot.Angle);
                }
            });

            // Uses the same group and field order as the calls at the end of ReadData. Changing
            // one sequence without the other misaligns every field after the change.
            serialize_name_hash(routing_slots);
            serialize_bone_name_hash(routing_slots);
            serialize_transform(routing_slots);
            serialize_offset(routing_slots);

            serialize_name_hash(container_slots);
            serialize_bone_name_hash(container_slots);
            serialize_container_size(container_slots);
            serialize_slot_type_set(container_slots);
            serialize_slot_direction_locked(container_slots);
            serialize_legacy_hash(container_slots);
            serialize_transform(container_slots);
            serialize_offset(container_slots);

            serialize_name_hash(effect_slots);
            serialize_bone_name_hash(effect_slots);            
            serialize_transform(effect_slots);
            serialize_offset(effect_slots);

            serialize_name_hash(target_slots);
            serialize_bone_name_hash(target_slots);            
            serialize_transform(target_slots);
            serialize_offset(target_slots);

            serialize_name_hash(cone_slots);
            serialize_bone_name_hash(cone_slots);            
            serialize_transform(cone_slots);
            serialize_cone(cone_slots);
            serialize_offset(cone_slots);

        }

        /// <summary>
        /// The type of this resource encoded as an unsigned 32 bit integer.
        /// </summary>
        public static uint Type = 0xD3044521;

    }
}
