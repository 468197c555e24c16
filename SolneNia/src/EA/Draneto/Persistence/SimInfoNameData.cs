/*
 * A protobuf-net message for a name record: first and last name strings plus three unsigned
 * fields, gender, full_name_key and age_flags. A null or nullable backing field marks each field
 * as absent, and the getters turn that into "" or 0. protobuf-net calls the matching
 * ShouldSerialize method to write only fields that are set, and a Reset method makes a field
 * absent again. Setters call the inherited OnPropertyChanged only when the stored value changes,
 * and unknown fields are kept in the extension store for round-tripping.
 */
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class SimInfoNameData : BRADATOProtoBuf,
        IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null here means the name was never set, which is not the same as an empty name.
        /// </summary>
        private string __pbn__first_name;
        private string __pbn__last_name;
        private uint? __pbn__gender;
        private uint? __pbn__full_name_key;
        private uint? __pbn__age_flags;

        #region Proto Definition

        [ProtoMember(1)]
        [DefaultValue("")]
        public string first_name
        {
            // An unset name reads as "", so the getter alone cannot show whether tag 1 will be
            // written.
            get => __pbn__first_name ?? "";
            set
            {
                // The check compares the backing field, so assigning "" to an unset name stores ""
                // and tag 1 is written even though the getter already returned "". The compare is
                // ordinal, so a name that differs only in case counts as a change.
                if (string.Equals(__pbn__first_name, value, StringComparison.Ordinal))
                    return;
                __pbn__first_name = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefirst_name() => __pbn__first_name != null;
        /// <summary>
        /// After a reset the getter returns "" and tag 1 is dropped from the output.
        /// </summary>
        public void Resetfirst_name() => __pbn__first_name = null;

        [ProtoMember(2)]
        [DefaultValue("")]
        public string last_name
        {
            get => __pbn__last_name ?? "";
            set
            {
                if (string.Equals(__pbn__last_name, value, StringComparison.Ordinal))
                    return;
                __pbn__last_name = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializelast_name() => __pbn__last_name != null;
        public void Resetlast_name() => __pbn__last_name = null;

        [ProtoMember(3)]
        public uint gender
        {
            get => __pbn__gender ?? 0;
            set
            {
                // Compares the backing field, so assigning 0 to an unset field stores it and it is
                // serialized.
                if (__pbn__gender == value)
                    return;
                __pbn__gender = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializegender() => __pbn__gender != null;
        public void Resetgender() => __pbn__gender = null;

        [ProtoMember(4)]
        public uint full_name_key
        {
            // Reads as 0 when unset, so a stored 0 and a missing tag 4 look the same here.
            get => __pbn__full_name_key ?? 0;
            set
            {
                if (__pbn__full_name_key == value)
                    return;
                __pbn__full_name_key = value;
                OnPropertyChanged();
            }
        }
        public bool ShouldSerializefull_name_key() => __pbn__full_name_key != null;
        public void Resetfull_name_key() => __pbn__full_name_key = null;

        [ProtoMember(5)]
        public uint age_flags
        {
            get => __pbn__age_flags ?? 0;
            set
            {
                if (__pbn__age_flags == value)
                    return;
                __pbn__age_flags = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// protobuf-net calls this to decide whether tag 5 is written, so a stored 0 is still
        /// written.
        /// </summary>
        public bool ShouldSerializeage_flags() => __pbn__age_flags != null;
        public void Resetage_flags() => __pbn__age_flags = null;

        #endregion

        #region Extensible Property
        /// <summary>
        /// The store is created only when protobuf-net asks with createIfMissing true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        #endregion
    }
}
