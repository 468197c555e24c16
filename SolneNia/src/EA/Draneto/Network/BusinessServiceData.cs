/*
 * Declares a protobuf-net message for business service state: owned and unowned tracker lists,
 * first-time message entries, rule presets and an optional payout timer. The lists are read-only
 * and created with the object, so deserialization appends into them and they are never null. The
 * timer keeps a nullable backing field, so whether it is set is tracked apart from its value, and
 * the serializer checks that through its ShouldSerialize method.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using SolneNia.Shared;

#pragma warning disable CS1591
namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class BusinessServiceData : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Holds fields whose tags this class does not declare, read during deserialization; it is
        /// created on demand through GetExtensionObject.
        /// </summary>
        private global::ProtoBuf.IExtension __pbn__extensionData;
        private ulong? __pbn__rental_unit_payout_timer;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public List<BusinessTrackerData> business_tracker_data { get; } = new List<BusinessTrackerData>();

        [ProtoMember(2)]
        public List<BusinessTrackerData> unowned_business_tracker_data { get; } = new List<BusinessTrackerData>();

        [ProtoMember(3)]
        public List<FirstTimeMessages> first_time_messages { get; } = new List<FirstTimeMessages>();

        [ProtoMember(4)]
        public ulong rental_unit_payout_timer
        {
            get => __pbn__rental_unit_payout_timer.GetValueOrDefault();
            // The compare runs against the backing field, so setting 0 on an unset field stores it
            // and it is written.
            set { if (__pbn__rental_unit_payout_timer == value) return; __pbn__rental_unit_payout_timer = value; OnPropertyChanged("rental_unit_payout_timer"); }
        }
        /// <summary>
        /// Null means never set or reset, so field 4 is left out, while the getter still reports 0.
        /// </summary>
        public bool ShouldSerializerental_unit_payout_timer() => __pbn__rental_unit_payout_timer != null;
        public void Resetrental_unit_payout_timer() => __pbn__rental_unit_payout_timer = null;

        [ProtoMember(5)]
        public List<BusinessRulePreset> rule_presets_data { get; } = new List<BusinessRulePreset>();
    }
}
#pragma warning restore CS1591
