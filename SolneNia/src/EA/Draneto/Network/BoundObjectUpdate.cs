/*
 * Defines a protobuf-net message with a required object id, an optional bone name and three
 * optional float offsets. Each setter does nothing when the value is unchanged; otherwise it
 * stores the value and calls OnPropertyChanged from the base class. The optional fields keep null
 * in their backing fields while unset, so an unset field differs from one set to its default. The
 * ShouldSerialize methods let protobuf-net skip unset fields, and the Reset methods make them
 * unset again.
 */
using global::System;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Threading;
using global::ProtoBuf;
using global::SolneNia.Shared;

namespace EA.Draneto.Network
{
    [global::ProtoBuf.ProtoContract()]
    public class BoundObjectUpdate : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds wire fields that match no member, so protobuf-net can keep them through a read and
        /// write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong __pbn__object_id;
        /// <summary>
        /// IsRequired makes protobuf-net write field 1 even when the id is 0, because this field
        /// has no unset state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong object_id
        {
            get => __pbn__object_id;
            set
            {
                if (__pbn__object_id == value)
                    return;
                __pbn__object_id = value;
                OnPropertyChanged(nameof(object_id));
            }
        }

        private string __pbn__bone_name;
        [global::ProtoBuf.ProtoMember(2), global::System.ComponentModel.DefaultValue("")]
        public string bone_name
        {
            // A null backing field reads as "", so the getter never returns null.
            get => __pbn__bone_name ?? "";
            set
            {
                // Ordinal equality treats null and "" as different, so assigning "" to an unset
                // name stores it and field 2 is then written.
                if (global::System.String.Equals(__pbn__bone_name, value, global::System.StringComparison.Ordinal))
                    return;
                __pbn__bone_name = value;
                OnPropertyChanged(nameof(bone_name));
            }
        }
        /// <summary>
        /// Only a null backing field is skipped, so an explicitly assigned empty name is still
        /// serialized.
        /// </summary>
        public bool ShouldSerializebone_name() => __pbn__bone_name != null;
        public void Resetbone_name() => __pbn__bone_name = null;

        private global::System.Nullable<float> __pbn__world_offset_x;
        [global::ProtoBuf.ProtoMember(3)]
        public float world_offset_x
        {
            get => __pbn__world_offset_x ?? default;
            set
            {
                // Compares the backing field. Assigning 0 to an unset field stores it, so the field
                // is serialized. Reset returns it to unset.
                if (__pbn__world_offset_x == value)
                    return;
                __pbn__world_offset_x = value;
                OnPropertyChanged(nameof(world_offset_x));
            }
        }
        public bool ShouldSerializeworld_offset_x() => __pbn__world_offset_x != null;
        public void Resetworld_offset_x() => __pbn__world_offset_x = null;

        private global::System.Nullable<float> __pbn__world_offset_y;
        [global::ProtoBuf.ProtoMember(4)]
        public float world_offset_y
        {
            get => __pbn__world_offset_y ?? default;
            set
            {
                // A NaN argument never compares equal, so assigning NaN always stores it and
                // notifies.
                if (__pbn__world_offset_y == value)
                    return;
                __pbn__world_offset_y = value;
                OnPropertyChanged(nameof(world_offset_y));
            }
        }
        public bool ShouldSerializeworld_offset_y() => __pbn__world_offset_y != null;
        public void Resetworld_offset_y() => __pbn__world_offset_y = null;

        private global::System.Nullable<float> __pbn__world_offset_z;
        [global::ProtoBuf.ProtoMember(5)]
        public float world_offset_z
        {
            get => __pbn__world_offset_z ?? default;
            set
            {
                if (__pbn__world_offset_z == value)
                    return;
                __pbn__world_offset_z = value;
                OnPropertyChanged(nameof(world_offset_z));
            }
        }
        public bool ShouldSerializeworld_offset_z() => __pbn__world_offset_z != null;
        public void Resetworld_offset_z() => __pbn__world_offset_z = null;

    }
}
