/*
 * Models a dynamic sign's display data as a protobuf message: localized texts, image resource
 * keys, a list of activity entries, two ids, a time value and a sign type. Reference members are
 * plain fields compared with Equals. The scalar members sit in nullable fields so each can be
 * unset; its ShouldSerialize method reports that state and its Reset method restores it. Every
 * setter assigns and then calls the base OnPropertyChanged with the property name, and skips both
 * when the value is unchanged.
 */
using MahApps.Metro.Controls;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class DynamicSignView : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private LocalizedString _name;
        private LocalizedString _venue;
        private LocalizedString _time;
        private ResourceKey _image;
        private LocalizedString _action_label;
        private LocalizedString _disabled_tooltip;
        private ResourceKey _background_image;
        /// <summary>
        /// These nullable backing fields serve tags 9 to 12. Null means never assigned or reset,
        /// which is distinct from a stored zero.
        /// </summary>
        private ulong? __pbn__drama_node_guid;
        private ulong? __pbn__household_id;
        private float? __pbn__time_spent;
        private DynamicSignView.DynamicSignType? __pbn__sign_type;

        /// <summary>
        /// The numeric values, not the names, travel on the wire, so renumbering a member changes
        /// what existing data decodes to.
        /// </summary>
        [ProtoContract]
        public enum DynamicSignType
        {
            DEFAULT = 0,
            SCENARIO = 1,
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public LocalizedString name
        {
            get
            {
                return this._name;
            }
            set
            {
                var i = this;
                if (Equals(this._name, value))
                    return;
                this._name = value;
                i.OnPropertyChanged("name");
            }
        }

        [ProtoMember(2)]
        public LocalizedString venue
        {
            get
            {
                return this._venue;
            }
            set
            {
                var i = this;
                if (Equals(this._venue, value))
                    return;
                this._venue = value;
                i.OnPropertyChanged("venue");
            }
        }

        [ProtoMember(3)]
        public LocalizedString time
        {
            get
            {
                return this._time;
            }
            set
            {
                var i = this;
                // Compares through the getter, which returns _time, so the check behaves like the
                // other setters.
                if (Equals(this.time, value))
                    return;
                this._time = value;
                i.OnPropertyChanged("time");
            }
        }

        /// <summary>
        /// Tag 5 is declared before tag 4; the tag number, not the declaration order, identifies
        /// each field. The list has no setter, so deserialization fills this same instance, and
        /// adding or removing items raises no change notification.
        /// </summary>
        [ProtoMember(5)]
        public List<DynamicSignActivityInfo> activities { get; } = new List<DynamicSignActivityInfo>();

        [ProtoMember(4)]
        public ResourceKey image
        {
            get
            {
                return this._image;
            }
            set
            {
                var i = this;
                if (Equals(this._image, value))
                    return;
                this._image = value;
                i.OnPropertyChanged("image");
            }
        }

        [ProtoMember(6)]
        public LocalizedString action_label
        {
            get
            {
                return this._action_label;
            }
            set
            {
                var i = this;
                if (Equals(this._action_label, value))
                    return;
                this._action_label = value;
                i.OnPropertyChanged("action_label");
            }
        }

        [ProtoMember(7)]
        public LocalizedString disabled_tooltip
        {
            get
            {
                return this._disabled_tooltip;
            }
            set
            {
                var i = this;
                if (Equals(this._disabled_tooltip, value))
                    return;
                this._disabled_tooltip = value;
                i.OnPropertyChanged("disabled_tooltip");
            }
        }

        [ProtoMember(8)]
        public ResourceKey background_image
        {
            get
            {
                return this._background_image;
            }
            set
            {
                var i = this;
                if (Equals(this._background_image, value))
                    return;
                this._background_image = value;
                i.OnPropertyChanged("background_image");
            }
        }

        [ProtoMember(9)]
        public ulong drama_node_guid
        {
            get
            {
                // Unset reads as 0, the same as a stored 0; ShouldSerializedrama_node_guid tells
                // the two apart.
                return this.__pbn__drama_node_guid.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Assigning 0 while unset stores it, so the id is written.
                if (this.__pbn__drama_node_guid == value)
                    return;
                this.__pbn__drama_node_guid = new ulong?(value);
                i.OnPropertyChanged("drama_node_guid");
            }
        }

        public bool ShouldSerializedrama_node_guid()
        {
            return this.__pbn__drama_node_guid.HasValue;
        }

        /// <summary>
        /// Returns the id to unset without a change notification, so the getter reads 0 and tag 9
        /// is omitted when writing.
        /// </summary>
        public void Resetdrama_node_guid()
        {
            this.__pbn__drama_node_guid = new ulong?();
        }

        [ProtoMember(10)]
        public ulong household_id
        {
            get
            {
                return this.__pbn__household_id.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // The comparison is lifted: while the field is unset it equals no value, so the
                // first assignment, even 0, always stores and notifies. After that, assigning an
                // equal value is ignored.
                if (this.__pbn__household_id == value)
                    return;
                this.__pbn__household_id = new ulong?(value);
                i.OnPropertyChanged("household_id");
            }
        }

        public bool ShouldSerializehousehold_id()
        {
            return this.__pbn__household_id.HasValue;
        }

        public void Resethousehold_id()
        {
            this.__pbn__household_id = new ulong?();
        }

        [ProtoMember(11)]
        public float time_spent
        {
            get
            {
                return this.__pbn__time_spent.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Float equality applies here. Assigning NaN always stores and notifies. Assigning
                // 0 while unset stores it.
                if (this.__pbn__time_spent == value)
                    return;
                // Assigning -0 when 0 is stored compares equal, so the method returned before
                // reaching here and the stored sign stays.
                this.__pbn__time_spent = new float?(value);
                i.OnPropertyChanged("time_spent");
            }
        }

        public bool ShouldSerializetime_spent()
        {
            return this.__pbn__time_spent.HasValue;
        }

        /// <summary>
        /// Clears the value without calling OnPropertyChanged.
        /// </summary>
        public void Resettime_spent()
        {
            this.__pbn__time_spent = new float?();
        }

        /// <summary>
        /// Unset reads as DEFAULT. Assigning DEFAULT while unset stores it.
        /// </summary>
        [ProtoMember(12), DefaultValue(DynamicSignView.DynamicSignType.DEFAULT)]
        public DynamicSignView.DynamicSignType sign_type
        {
            get
            {
                return this.__pbn__sign_type.GetValueOrDefault();
            }
            set
            {
                var i = this;
                // Both sides are cast to integers so the nullable enum compares by number. A null
                // left side matches no number.
                if ((int?)this.__pbn__sign_type == (int)value)
                    return;
                this.__pbn__sign_type = new DynamicSignView.DynamicSignType?(value);
                i.OnPropertyChanged("sign_type");
            }
        }

        /// <summary>
        /// Becomes true once any value, DEFAULT included, has been assigned and stays true until
        /// Resetsign_type.
        /// </summary>
        public bool ShouldSerializesign_type()
        {
            return this.__pbn__sign_type.HasValue;
        }

        public void Resetsign_type()
        {
            this.__pbn__sign_type = new DynamicSignView.DynamicSignType?();
        }
    }
}
