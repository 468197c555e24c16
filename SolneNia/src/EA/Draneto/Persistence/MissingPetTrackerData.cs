/*
 * Persists the state of one missing-pet tracker as a protobuf-net message: a pet id, three alarm
 * finishing times, three flags and a list of per-pet MotiveTestResults. Every scalar follows the
 * same pattern. A nullable backing field marks presence, and the getter returns zero or false when
 * the field is absent. The setter stores the value and calls OnPropertyChanged only when it
 * differs. ShouldSerialize limits writing to set fields, and Reset clears them. Unknown fields
 * from a read are kept in the extension object.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class MissingPetTrackerData : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;

        /// <summary>
        /// protobuf-net calls this with createIfMissing true when it must store unread fields; with
        /// false it only looks up an existing store.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong? __pbn__missing_pet_id;
        [ProtoMember(1)]
        public ulong missing_pet_id
        {
            get { return __pbn__missing_pet_id ?? default; }
            set {
                // Compared with the backing field, so assigning zero to an unset field stores it;
                // Reset is the only way back to absent.
                if (__pbn__missing_pet_id == value) return;
                __pbn__missing_pet_id = value;
                OnPropertyChanged(nameof(missing_pet_id));
            }
        }
        public bool ShouldSerializemissing_pet_id() => __pbn__missing_pet_id != null;
        public void Resetmissing_pet_id() => __pbn__missing_pet_id = null;

        private ulong? __pbn__test_alarm_finishing_time;
        [ProtoMember(2)]
        public ulong test_alarm_finishing_time
        {
            // Unset and set-to-zero both read as zero here; use
            // ShouldSerializetest_alarm_finishing_time to tell them apart.
            get { return __pbn__test_alarm_finishing_time ?? default; }
            set {
                if (__pbn__test_alarm_finishing_time == value) return;
                __pbn__test_alarm_finishing_time = value;
                OnPropertyChanged(nameof(test_alarm_finishing_time));
            }
        }
        public bool ShouldSerializetest_alarm_finishing_time() => __pbn__test_alarm_finishing_time != null;
        public void Resettest_alarm_finishing_time() => __pbn__test_alarm_finishing_time = null;

        private ulong? __pbn__return_alarm_finishing_time;
        [ProtoMember(3)]
        public ulong return_alarm_finishing_time
        {
            get { return __pbn__return_alarm_finishing_time ?? default; }
            set {
                if (__pbn__return_alarm_finishing_time == value) return;
                __pbn__return_alarm_finishing_time = value;
                OnPropertyChanged(nameof(return_alarm_finishing_time));
            }
        }
        /// <summary>
        /// Reset clears presence, so a following write omits tag 3, and the getter goes back to
        /// zero.
        /// </summary>
        public bool ShouldSerializereturn_alarm_finishing_time() => __pbn__return_alarm_finishing_time != null;
        public void Resetreturn_alarm_finishing_time() => __pbn__return_alarm_finishing_time = null;

        private ulong? __pbn__cooldown_alarm_finishing_time;
        [ProtoMember(4)]
        public ulong cooldown_alarm_finishing_time
        {
            get { return __pbn__cooldown_alarm_finishing_time ?? default; }
            set {
                if (__pbn__cooldown_alarm_finishing_time == value) return;
                __pbn__cooldown_alarm_finishing_time = value;
                OnPropertyChanged(nameof(cooldown_alarm_finishing_time));
            }
        }
        public bool ShouldSerializecooldown_alarm_finishing_time() => __pbn__cooldown_alarm_finishing_time != null;
        public void Resetcooldown_alarm_finishing_time() => __pbn__cooldown_alarm_finishing_time = null;

        private bool? __pbn__return_pet_on_zone_load;
        [ProtoMember(5)]
        public bool return_pet_on_zone_load
        {
            get { return __pbn__return_pet_on_zone_load ?? default; }
            set {
                // For a bool, the lifted comparison treats null as differing from both true and
                // false, so the first assignment of either value is stored and notified.
                if (__pbn__return_pet_on_zone_load == value) return;
                __pbn__return_pet_on_zone_load = value;
                OnPropertyChanged(nameof(return_pet_on_zone_load));
            }
        }
        public bool ShouldSerializereturn_pet_on_zone_load() => __pbn__return_pet_on_zone_load != null;
        public void Resetreturn_pet_on_zone_load() => __pbn__return_pet_on_zone_load = null;

        private bool? __pbn__running_away;
        [ProtoMember(6)]
        public bool running_away
        {
            get { return __pbn__running_away ?? default; }
            set {
                if (__pbn__running_away == value) return;
                __pbn__running_away = value;
                OnPropertyChanged(nameof(running_away));
            }
        }
        public bool ShouldSerializerunning_away() => __pbn__running_away != null;
        public void Resetrunning_away() => __pbn__running_away = null;

        /// <summary>
        /// Declared before motive_test_results but tagged 8. The tag, not the declaration order,
        /// identifies the field on the wire, so renumbering either tag would stop existing saved
        /// data from reading back into the same members.
        /// </summary>
        private bool? __pbn__alert_posted;
        [ProtoMember(8)]
        public bool alert_posted
        {
            get { return __pbn__alert_posted ?? default; }
            set {
                if (__pbn__alert_posted == value) return;
                __pbn__alert_posted = value;
                OnPropertyChanged(nameof(alert_posted));
            }
        }
        public bool ShouldSerializealert_posted() => __pbn__alert_posted != null;
        public void Resetalert_posted() => __pbn__alert_posted = null;

        /// <summary>
        /// Tag 7 is a repeated field. The get-only list is never null, and a read appends parsed
        /// MotiveTestResults entries to it.
        /// </summary>
        [ProtoMember(7)]
        public List<MotiveTestResults> motive_test_results { get; } = new List<MotiveTestResults>();
    }
}
