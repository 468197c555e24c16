/*
 * Defines LifeEventMessage, a protobuf-net contract. It pairs an optional uint type, whose
 * presence is tracked in a nullable field, with a repeated ulong sim_ids. Fields with no member
 * here are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class LifeEventMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private uint? __pbn__type;
        private ulong[] __pbn__sim_ids;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public uint type
        {
            // Unset reads as 0; assigning 0 while unset stores it, so type is written.
            get => __pbn__type ?? default;
            set { if (__pbn__type == value) { return; } __pbn__type = value; OnPropertyChanged(); }
        }

        public bool ShouldSerializetype() => __pbn__type.HasValue;

        public void Resettype() => __pbn__type = null;

        /// <summary>
        /// FixedSize writes each ulong as fixed64: eight bytes regardless of value, where a varint
        /// would take one to ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public ulong[] sim_ids
        {
            get { return this.__pbn__sim_ids; }
            set { if (global::System.Object.Equals(this.__pbn__sim_ids, value)) return; this.__pbn__sim_ids = value; OnPropertyChanged(); }
        }

    }
}
