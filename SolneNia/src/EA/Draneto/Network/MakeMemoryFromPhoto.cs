/*
 * Carries a request built from a photo: a household, the sims in it, a texture id, and optional
 * filter, favorite and time-stamp values. household_id and texture_id are plain required fields,
 * written even when 0. filter_style, favorite and time_stamp keep nullable backing values, and
 * their ShouldSerialize methods let protobuf-net omit them until they are assigned. Each setter
 * ignores an equal value; otherwise it stores the value and calls OnPropertyChanged.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class MakeMemoryFromPhoto : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension __pbn__extensionData;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

        private ulong _household_id;
        /// <summary>
        /// IsRequired makes protobuf-net write this field on every serialization, including when it
        /// is 0, because the plain ulong has no unset state.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
        public ulong household_id
        {
            get => _household_id;
            set
            {
                var self = this;
                if (household_id == value) return;
                _household_id = value;
                self.OnPropertyChanged(nameof(household_id));
            }
        }

        private ulong[] _sim_ids;
        /// <summary>
        /// The ids are varints with no FixedSize, and a null array writes no elements.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2)]
        public ulong[] sim_ids
        {
            get => _sim_ids;
            set
            {
                var self = this;
                // The comparison is by reference, so replacing the array with a copy holding the
                // same ids still stores it and notifies.
                if (object.Equals(_sim_ids, value)) return;
                _sim_ids = value;
                self.OnPropertyChanged(nameof(sim_ids));
            }
        }

        private ulong _texture_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true)]
        public ulong texture_id
        {
            get => _texture_id;
            set
            {
                var self = this;
                if (texture_id == value) return;
                _texture_id = value;
                self.OnPropertyChanged(nameof(texture_id));
            }
        }

        private uint? __pbn__filter_style;
        [global::ProtoBuf.ProtoMember(4)]
        public uint filter_style
        {
            get => __pbn__filter_style ?? default;
            set
            {
                var self = this;
                if (__pbn__filter_style == value) return;
                __pbn__filter_style = value;
                self.OnPropertyChanged(nameof(filter_style));
            }
        }
        public bool ShouldSerializefilter_style() => __pbn__filter_style != null;
        public void Resetfilter_style() => __pbn__filter_style = null;

        private bool? __pbn__favorite;
        /// <summary>
        /// Assigning any value, false included, marks the field set.
        /// </summary>
        [DefaultValue(false)]
        [global::ProtoBuf.ProtoMember(5)]
        public bool favorite
        {
            get => __pbn__favorite ?? false;
            set
            {
                var self = this;
                if (__pbn__favorite == value) return;
                __pbn__favorite = value;
                self.OnPropertyChanged(nameof(favorite));
            }
        }
        public bool ShouldSerializefavorite() => __pbn__favorite != null;
        public void Resetfavorite() => __pbn__favorite = null;

        private string __pbn__time_stamp;
        [DefaultValue("")]
        [global::ProtoBuf.ProtoMember(6)]
        public string time_stamp
        {
            // Unset reads as an empty string. Assigning null after a value was set clears the
            // field, so ShouldSerializetime_stamp turns false, as Resettime_stamp does, but with a
            // change notification.
            get => __pbn__time_stamp ?? "";
            set
            {
                var self = this;
                if (__pbn__time_stamp == value) return;
                __pbn__time_stamp = value;
                self.OnPropertyChanged(nameof(time_stamp));
            }
        }
        public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
        public void Resettime_stamp() => __pbn__time_stamp = null;

    }
}
