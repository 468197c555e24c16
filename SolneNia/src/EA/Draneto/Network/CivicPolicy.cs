using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    /// <summary>
    /// A civic policy with a count and a cap. The two setters are independent, and nothing here
    /// keeps count at or below max_count.
    /// </summary>
    [ProtoContract]
    public class CivicPolicy : BRADATOProtoBuf, IExtensible
    {
        private IExtension _ExtensionData;
        private ulong? _PolicyId;
        private uint? _Count;
        private uint? _MaxCount;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"policy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong policy_id
        {
            // Unset policy id reads as 0, the same as an explicit 0.
            get => _PolicyId ?? 0u;
            set
            {
                if (_PolicyId == value)
                {
                    return;
                }

                _PolicyId = value;
                OnPropertyChanged(nameof(policy_id));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializepolicy_id() => _PolicyId != null;

        public void Resetpolicy_id() => _PolicyId = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint count
        {
            get => _Count ?? 0U;
            set
            {
                // Assigning 0 to an unset count stores it. Stored values are plain varints, so 300
                // takes two bytes.
                if (_Count == value)
                {
                    return;
                }

                _Count = value;
                OnPropertyChanged(nameof(count));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializecount() => _Count != null;

        /// <summary>
        /// Clears presence without a change notification.
        /// </summary>
        public void Resetcount() => _Count = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"max_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint max_count
        {
            get => _MaxCount ?? 0U;
            set
            {
                if (_MaxCount == value)
                {
                    return;
                }

                _MaxCount = value;
                OnPropertyChanged(nameof(max_count));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializemax_count() => _MaxCount != null;

        public void Resetmax_count() => _MaxCount = null;
    }
}
