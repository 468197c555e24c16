/*
 * Defines a protobuf-net message with four fields: a 64-bit track id, a float value, a visibility
 * flag and a float tick count (fields 1 to 4). Each scalar is kept in a nullable field, so unset
 * and default values stay distinct for ShouldSerialize and Reset. Setters call OnPropertyChanged
 * only on change.
 */
using System.ComponentModel;
using System.Collections.Generic;

using ProtoBuf;

using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
    [ProtoContract]
    public class PersistableRelationshipTrack : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        private ulong? __pbn__track_id;
        private float? __pbn__value;
        private bool? __pbn__visible;
        private float? __pbn__ticks_until_decay_begins;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

        [ProtoMember(1)]
        public ulong track_id
        {
            get
            {
                return this.__pbn__track_id.GetValueOrDefault();
            }
            set
            {
                // A lifted comparison of null with any ulong is false. So the first assignment,
                // even of 0, always stores and notifies.
                if (this.__pbn__track_id == value)
                    return;
                this.__pbn__track_id = new ulong?(value);
                this.OnPropertyChanged("track_id");
            }
        }

        public bool ShouldSerializetrack_id() => this.__pbn__track_id.HasValue;

        public void Resettrack_id() => this.__pbn__track_id = new ulong?();

        [ProtoMember(2)]
        public float value
        {
            get
            {
                return this.__pbn__value.GetValueOrDefault();
            }
            set
            {
                // Because 0f == -0f, switching between the two zeros returns early. NaN compares
                // unequal to everything, so assigning NaN stores and notifies every time.
                if (this.__pbn__value == value)
                    return;
                this.__pbn__value = new float?(value);
                this.OnPropertyChanged("value");
            }
        }

        public bool ShouldSerializevalue() => this.__pbn__value.HasValue;

        public void Resetvalue() => this.__pbn__value = new float?();

        [ProtoMember(3)]
        public bool visible
        {
            get
            {
                return this.__pbn__visible.GetValueOrDefault();
            }
            set
            {
                if (this.__pbn__visible == value)
                    return;
                this.__pbn__visible = new bool?(value);
                this.OnPropertyChanged("visible");
            }
        }

        public bool ShouldSerializevisible() => this.__pbn__visible.HasValue;

        public void Resetvisible() => this.__pbn__visible = new bool?();

        /// <summary>
        /// This attribute records -1 as the field's default, which matches the getter, rather than
        /// 0 like the other scalars here.
        /// </summary>
        [ProtoMember(4)]
        [DefaultValue(-1f)]
        public float ticks_until_decay_begins
        {
            get
            {
                float? beginsNullable = this.__pbn__ticks_until_decay_begins;
                // Unset reads as -1, not 0. If never assigned, it gives -1. After assigning 2.5 it
                // gives 2.5. After Resetticks_until_decay_begins it gives -1 again.
                return beginsNullable.HasValue ? beginsNullable.GetValueOrDefault() : -1f;
            }
            set
            {
                // Assigning -1 or 0 to an unset field stores it.
                if (this.__pbn__ticks_until_decay_begins == value)
                    return;
                this.__pbn__ticks_until_decay_begins = new float?(value);
                this.OnPropertyChanged("ticks_until_decay_begins");
            }
        }

        public bool ShouldSerializeticks_until_decay_begins() => this.__pbn__ticks_until_decay_begins.HasValue;

        public void Resetticks_until_decay_begins() => this.__pbn__ticks_until_decay_begins = new float?();
    }
}
