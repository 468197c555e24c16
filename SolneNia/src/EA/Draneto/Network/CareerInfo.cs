/*
 * Holds one career as a protobuf-net message with three required identifiers (uid, track, level)
 * and optional text, schedule, flags and pay. A setter that receives a value equal to the stored
 * one returns early; any other value is stored and OnPropertyChanged from the base class is
 * raised. Optional scalar fields keep a nullable backing field, and protobuf-net calls the
 * matching ShouldSerialize method to decide whether to write each one. The Reset methods put such
 * a field back to unset. The extension object keeps fields this class does not map, so they
 * survive a read followed by a write.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;

#pragma warning disable CS1591

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class CareerInfo : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// protobuf-net fills this through GetExtensionObject with any fields whose numbers have no
        /// ProtoMember here, and writes them back out.
        /// </summary>
        private IExtension __pbn__extensionData;
        private ulong _uid;
        private ulong _career_track;
        private uint _career_level;
        private LocalizedString _company;
        /// <summary>
        /// Null means never assigned or reset; these nullable fields are what the ShouldSerialize
        /// and Reset pairs below test and clear.
        /// </summary>
        private bool? __pbn__conflicted_schedule;
        private Schedule _work_schedule;
        private bool? __pbn__is_active;
        private bool? __pbn__is_selectable;
        private uint? __pbn__hourly_pay;
        private LocalizedString _benefit_description;
        private LocalizedString _not_selectable_tooltip;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when its value is 0, unlike the
        /// optional members that follow.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public ulong uid
        {
            get { return _uid; }
            set
            {
                if (_uid == value) return;

                _uid = value;
                OnPropertyChanged(nameof(uid));
            }
        }

        [ProtoMember(2, IsRequired = true)]
        public ulong career_track
        {
            get { return _career_track; }
            set
            {
                if (_career_track == value) return;

                _career_track = value;
                OnPropertyChanged(nameof(career_track));
            }
        }

        [ProtoMember(3, IsRequired = true)]
        public uint career_level
        {
            get { return _career_level; }
            set
            {
                if (_career_level == value) return;

                _career_level = value;
                OnPropertyChanged(nameof(career_level));
            }
        }

        [ProtoMember(4)]
        public LocalizedString company
        {
            get { return _company; }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise defers to the
                // value's Equals, so assigning null over null raises nothing.
                if (object.Equals(_company, value)) return;

                _company = value;
                OnPropertyChanged(nameof(company));
            }
        }

        [ProtoMember(5)]
        public bool conflicted_schedule
        {
            // Unset reads as false, the same as a stored false; only
            // ShouldSerializeconflicted_schedule tells the two apart.
            get { return __pbn__conflicted_schedule ?? default; }
            set
            {
                // This compares the backing field, so assigning false to an unset field stores it
                // and it is written.
                if (this.__pbn__conflicted_schedule == value) return;

                __pbn__conflicted_schedule = value;
                OnPropertyChanged(nameof(conflicted_schedule));
            }
        }

        /// <summary>
        /// protobuf-net finds this by its name pattern before writing field 5, and it returns false
        /// only while the backing field is null.
        /// </summary>
        public bool ShouldSerializeconflicted_schedule()
        {
            return __pbn__conflicted_schedule != null;
        }

        /// <summary>
        /// Clears the field to unset without calling OnPropertyChanged, so listeners are not told
        /// even when the getter's result changes from true to false.
        /// </summary>
        public void Resetconflicted_schedule()
        {
            __pbn__conflicted_schedule = null;
        }

        [ProtoMember(6)]
        public Schedule work_schedule
        {
            get { return _work_schedule; }
            set
            {
                if (object.Equals(_work_schedule, value)) return;

                _work_schedule = value;
                OnPropertyChanged(nameof(work_schedule));
            }
        }

        [ProtoMember(7)]
        public bool is_active
        {
            get { return __pbn__is_active ?? default; }
            set
            {
                if (this.__pbn__is_active == value) return;

                __pbn__is_active = value;
                OnPropertyChanged(nameof(is_active));
            }
        }

        public bool ShouldSerializeis_active()
        {
            return __pbn__is_active != null;
        }

        public void Resetis_active()
        {
            __pbn__is_active = null;
        }

        [ProtoMember(8)]
        public bool is_selectable
        {
            get { return __pbn__is_selectable ?? default; }
            set
            {
                if (this.__pbn__is_selectable == value) return;

                __pbn__is_selectable = value;
                OnPropertyChanged(nameof(is_selectable));
            }
        }

        public bool ShouldSerializeis_selectable()
        {
            return __pbn__is_selectable != null;
        }

        public void Resetis_selectable()
        {
            __pbn__is_selectable = null;
        }

        [ProtoMember(9)]
        public uint hourly_pay
        {
            // For example, unset reads 0; after hourly_pay = 25 it reads 25 and
            // ShouldSerializehourly_pay returns true; Resethourly_pay makes it read 0 again and
            // stops it being written.
            get { return __pbn__hourly_pay ?? default; }
            set
            {
                // Assigning 0 while unset stores it.
                if (this.__pbn__hourly_pay == value) return;

                __pbn__hourly_pay = value;
                OnPropertyChanged(nameof(hourly_pay));
            }
        }

        public bool ShouldSerializehourly_pay()
        {
            return __pbn__hourly_pay != null;
        }

        public void Resethourly_pay()
        {
            __pbn__hourly_pay = null;
        }

        [ProtoMember(10)]
        public LocalizedString benefit_description
        {
            get { return _benefit_description; }
            set
            {
                if (object.Equals(_benefit_description, value)) return;

                _benefit_description = value;
                OnPropertyChanged(nameof(benefit_description));
            }
        }

        [ProtoMember(11)]
        public LocalizedString not_selectable_tooltip
        {
            get { return _not_selectable_tooltip; }
            set
            {
                if (object.Equals(_not_selectable_tooltip, value)) return;

                _not_selectable_tooltip = value;
                OnPropertyChanged(nameof(not_selectable_tooltip));
            }
        }

        /// <summary>
        /// Explicit IExtensible implementation; with createIfMissing true the store is created on
        /// first use, otherwise the result may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }
    }
}
