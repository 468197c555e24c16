/*
 * Records a last-unload time and a list of LaundryConditions entries as a protobuf-net message.
 * ShouldSerialize omits the unset scalar on write.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class LaundryData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__last_unload_time;
        [ProtoMember(1)]
        public ulong last_unload_time
        {
            get { return __pbn__last_unload_time ?? default; }
            set {
                // Setting zero while unset stores it, so it is written.
                if (__pbn__last_unload_time == value) return;
                __pbn__last_unload_time = value;
                OnPropertyChanged(nameof(last_unload_time));
            }
        }
        public bool ShouldSerializelast_unload_time() => __pbn__last_unload_time != null;
        public void Resetlast_unload_time() => __pbn__last_unload_time = null;

        /// <summary>
        /// The list is get-only and created up front, so it is never null. Deserializing adds
        /// entries to it, and callers change its contents rather than replace it.
        /// </summary>
        [ProtoMember(2)]
        public List<LaundryConditions> laundry_conditions { get; } = new List<LaundryConditions>();
    }
}
