/*
 * Defines three protobuf-net message contracts with one field each, plus a private slot that
 * protobuf-net uses for unknown fields. Each setter returns early when the value is unchanged and
 * raises OnPropertyChanged only on a real change. SetDeathType keeps its field nullable so that
 * "never set" is different from an explicit 0.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;

namespace EA.Draneto.Network
{

    [ProtoContract()]
    public class ObjectThumbnail : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private string url_;

        /// <summary>
        /// protobuf-net keeps fields it does not recognise in this slot while deserializing, and
        /// creates the slot only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public string url
        {
            get => url_;
            set
            {
                // Ordinal equality treats two nulls as equal, so assigning null to an unset url
                // raises no notification.
                if (string.Equals(url_, value, StringComparison.Ordinal))
                    return;

                url_ = value;
                OnPropertyChanged(nameof(url));
            }
        }
    }


    [ProtoContract()]
    public class GenerateMemorialPhoto : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong sim_id_;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1, IsRequired = true)]
        public ulong sim_id
        {
            get => sim_id_;
            set
            {
                if (sim_id_ == value)
                    return;

                sim_id_ = value;
                OnPropertyChanged(nameof(sim_id));
            }
        }
    }


    [ProtoContract()]
    public class SetDeathType : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means the field was never set, which keeps it apart from an assigned 0.
        /// </summary>
        private uint? death_type_;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        [DefaultValue(0u)]
        public uint death_type
        {
            get => death_type_ ?? 0;
            set
            {
                // Compares the backing field; an unset field still reads as 0, but assigning 0 to
                // it stores it, so it is serialized.
                if (death_type_ == value)
                    return;

                death_type_ = value;
                OnPropertyChanged(nameof(death_type));
            }
        }
        /// <summary>
        /// protobuf-net finds these two methods by their names: field 1 is written only after a
        /// value has been assigned, and the reset method clears it back to unset without raising a
        /// change notification.
        /// </summary>
        public bool ShouldSerializedeath_type() => death_type_ != null;
        public void Resetdeath_type() => death_type_ = null;

    }
}
