/*
 * Carries three optional unsigned day counts as fields 1 to 3: the current day, the day the sim is
 * ready to age, and the days alive. Each keeps a nullable backing value. The getter returns 0 when
 * unset, the setter stores and notifies only on change, ShouldSerialize tells protobuf-net whether
 * to write the field, and Reset clears it without notification. Any subset may be present, so a
 * reader sees 0 for a field that was never written.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetSimAgeProgressTooltipData : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private uint? __pbn__current_day;
        [global::ProtoBuf.ProtoMember(1)]
        public uint current_day
        {
            get => __pbn__current_day ?? default;
            set
            {
                var self = this;
                // This compares the backing field, so assigning 0 to an unset field stores it and
                // it is written.
                if (__pbn__current_day == value) return;
                __pbn__current_day = value;
                self.OnPropertyChanged(nameof(current_day));
            }
        }
        /// <summary>
        /// Reset differs from assigning 0: after Resetcurrent_day the field reads 0 but is omitted,
        /// whereas an assigned 0 is written.
        /// </summary>
        public bool ShouldSerializecurrent_day() => __pbn__current_day != null;
        public void Resetcurrent_day() => __pbn__current_day = null;

        private uint? __pbn__ready_to_age_day;
        [global::ProtoBuf.ProtoMember(2)]
        public uint ready_to_age_day
        {
            get => __pbn__ready_to_age_day ?? default;
            set
            {
                var self = this;
                if (__pbn__ready_to_age_day == value) return;
                __pbn__ready_to_age_day = value;
                self.OnPropertyChanged(nameof(ready_to_age_day));
            }
        }
        public bool ShouldSerializeready_to_age_day() => __pbn__ready_to_age_day != null;
        public void Resetready_to_age_day() => __pbn__ready_to_age_day = null;

        private uint? __pbn__days_alive;
        /// <summary>
        /// No relation among the three counts is checked; for example, ready_to_age_day may be set
        /// below current_day.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3)]
        public uint days_alive
        {
            get => __pbn__days_alive ?? default;
            set
            {
                var self = this;
                if (__pbn__days_alive == value) return;
                __pbn__days_alive = value;
                self.OnPropertyChanged(nameof(days_alive));
            }
        }
        public bool ShouldSerializedays_alive() => __pbn__days_alive != null;
        public void Resetdays_alive() => __pbn__days_alive = null;
    }
}
