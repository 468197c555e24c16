/*
 * Defines a protobuf-net focus message: a required event type, optional id, layer, flags, score,
 * joint hash and target id, a Vector3 offset, an optional source id, and two lists of curve
 * points. Each optional number sits in a nullable backing field. Its getter returns 0 when unset,
 * its ShouldSerialize method lets protobuf-net skip it, and its Reset method returns it to unset.
 * Setters compare with the backing field, store only changed values and call OnPropertyChanged.
 * The two curve lists are read-only and filled in place on deserialization.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.Xml.Serialization;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
    [ProtoContract]
    public class FocusEvent : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Enum backing field; a new instance starts at FOCUS_ADD, the member with value 0.
        /// </summary>
        private FocusEvent.EventType _type;
        private uint? __pbn__id;
        private uint? __pbn__layer;
        private uint? __pbn__flags;
        private float? __pbn__score;
        private uint? __pbn__joint_name_hash;
        private ulong? __pbn__target_id;
        private Vector3 _offset;
        private ulong? __pbn__source_id;
        private IExtension __pbn__extensionData;

        /// <summary>
        /// Required field 1, so FOCUS_ADD (0) is still written.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public FocusEvent.EventType type
        {
            get
            {
                return _type;
            }
            set
            {
                FocusEvent focusEvent = this;
                // Enum == compares underlying values, so reassigning the same member returns
                // early.
                if (_type == value)
                    return;
                this._type = value;
                focusEvent.OnPropertyChanged("type");
            }
        }

        [ProtoMember(2)]
        public uint id
        {
            get
            {
                return __pbn__id.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                // Compares the backing field. Assigning 0 to an unset id stores it, so it is
                // written. The same holds for layer, flags, joint_name_hash, target_id and
                // source_id.
                if (this.__pbn__id == value)
                    return;
                this.__pbn__id = new uint?(value);
                focusEvent.OnPropertyChanged("id");
            }
        }

        /// <summary>
        /// protobuf-net writes field 2 only when this is true, so an explicitly assigned 0 is
        /// written too.
        /// </summary>
        public bool ShouldSerializeid()
        {
            return this.__pbn__id.HasValue;
        }

        /// <summary>
        /// Clears id so the getter yields 0 and ShouldSerializeid returns false; OnPropertyChanged
        /// is not called.
        /// </summary>
        public void Resetid()
        {
            this.__pbn__id = new uint?();
        }

        [ProtoMember(3)]
        public uint layer
        {
            get
            {
                return __pbn__layer.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                if (this.__pbn__layer == value)
                    return;
                this.__pbn__layer = new uint?(value);
                focusEvent.OnPropertyChanged("layer");
            }
        }

        /// <summary>
        /// Same pattern as id: layer is written only after an assignment, even one of 0.
        /// </summary>
        public bool ShouldSerializelayer()
        {
            return this.__pbn__layer.HasValue;
        }

        public void Resetlayer()
        {
            this.__pbn__layer = new uint?();
        }

        [ProtoMember(4)]
        public uint flags
        {
            get
            {
                return __pbn__flags.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                if (this.__pbn__flags == value)
                    return;
                this.__pbn__flags = new uint?(value);
                focusEvent.OnPropertyChanged("flags");
            }
        }

        public bool ShouldSerializeflags()
        {
            return this.__pbn__flags.HasValue;
        }

        /// <summary>
        /// Resets flags to unset; the getter then returns 0 and field 4 is skipped.
        /// </summary>
        public void Resetflags()
        {
            this.__pbn__flags = new uint?();
        }

        /// <summary>
        /// Float field 5 with a nullable backing field, so unset and 0.0 read the same, but only an
        /// assigned value is written.
        /// </summary>
        [ProtoMember(5)]
        public float score
        {
            get
            {
                return __pbn__score.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                // NaN never compares equal, so assigning NaN always stores it and raises a
                // notification. Assigning 0 to an unset score stores it.
                if ((double?)this.__pbn__score == (double)value)
                    return;
                this.__pbn__score = new float?(value);
                focusEvent.OnPropertyChanged("score");
            }
        }

        /// <summary>
        /// Returns true for any assigned score, including NaN or 0.0.
        /// </summary>
        public bool ShouldSerializescore()
        {
            return this.__pbn__score.HasValue;
        }

        public void Resetscore()
        {
            this.__pbn__score = new float?();
        }

        /// <summary>
        /// Unsigned 32-bit field 6; like id, it keeps an assigned 0 apart from unset.
        /// </summary>
        [ProtoMember(6)]
        public uint joint_name_hash
        {
            get
            {
                return __pbn__joint_name_hash.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                if (this.__pbn__joint_name_hash == value)
                    return;
                this.__pbn__joint_name_hash = new uint?(value);
                focusEvent.OnPropertyChanged("joint_name_hash");
            }
        }

        public bool ShouldSerializejoint_name_hash()
        {
            return this.__pbn__joint_name_hash.HasValue;
        }

        public void Resetjoint_name_hash()
        {
            this.__pbn__joint_name_hash = new uint?();
        }

        /// <summary>
        /// 64-bit field 7, read back through GetValueOrDefault, so an unset target reads as 0.
        /// </summary>
        [ProtoMember(7)]
        public ulong target_id
        {
            get
            {
                return __pbn__target_id.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                if (this.__pbn__target_id == value)
                    return;
                this.__pbn__target_id = new ulong?(value);
                focusEvent.OnPropertyChanged("target_id");
            }
        }

        public bool ShouldSerializetarget_id()
        {
            return this.__pbn__target_id.HasValue;
        }

        public void Resettarget_id()
        {
            this.__pbn__target_id = new ulong?();
        }

        /// <summary>
        /// Field 8 has no nullable wrapper or ShouldSerialize method; whether it is written and how
        /// the setter compares depend on Vector3 and its Equals.
        /// </summary>
        [ProtoMember(8)]
        public Vector3 offset
        {
            get
            {
                return _offset;
            }
            set
            {
                FocusEvent focusEvent = this;
                if (object.Equals((object)this._offset, (object)value))
                    return;
                this._offset = value;
                focusEvent.OnPropertyChanged("offset");
            }
        }

        /// <summary>
        /// Tag 11 is declared before tags 9 and 10, but protobuf-net writes fields in tag order, so
        /// source_id comes after both curve lists on the wire.
        /// </summary>
        [ProtoMember(11)]
        public ulong source_id
        {
            get
            {
                return __pbn__source_id.GetValueOrDefault();
            }
            set
            {
                FocusEvent focusEvent = this;
                if (this.__pbn__source_id == value)
                    return;
                this.__pbn__source_id = new ulong?(value);
                focusEvent.OnPropertyChanged("source_id");
            }
        }

        public bool ShouldSerializesource_id()
        {
            return this.__pbn__source_id.HasValue;
        }

        public void Resetsource_id()
        {
            this.__pbn__source_id = new ulong?();
        }

        /// <summary>
        /// Repeated field 9 of CurveData points in list order; an empty list adds nothing to the
        /// output.
        /// </summary>
        [ProtoMember(9)]
        public List<CurveData> distance_curve { get; } = new List<CurveData>();

        /// <summary>
        /// Repeated field 10, kept separate from distance_curve and filled the same way.
        /// </summary>
        [ProtoMember(10)]
        public List<CurveData> facing_curve { get; } = new List<CurveData>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Members take implicit values 0 through 6 in declaration order, so FOCUS_CLEAR is 2 and
        /// FOCUS_PRINT is 6; reordering them would change the numbers written to field 1.
        /// </summary>
        [ProtoContract]
        public enum EventType
        {
            FOCUS_ADD,
            FOCUS_DELETE,
            FOCUS_CLEAR,
            FOCUS_MODIFY_SCORE,
            FOCUS_DISABLE,
            FOCUS_FORCE_UPDATE,
            FOCUS_PRINT,
        }
    }
}
