/*
 * Describes a protobuf-net message that adjusts an actor's awareness settings: a list of channels
 * to drop, a list of per-channel option blocks, and an optional pair of proximity radii. Each
 * optional scalar keeps a nullable backing field. Its getter supplies a fallback, its
 * ShouldSerialize method lets the serializer skip a field that was never assigned, and its Reset
 * method clears presence without calling OnPropertyChanged. Setters call OnPropertyChanged,
 * inherited from BRADATOProtoBuf, only when the stored value changes. Unknown fields read from the
 * wire are kept in the extension slot, so they survive a read-then-write round trip.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ConfigureAwarenessActor : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject; it holds fields that the contract does
        /// not declare.
        /// </summary>
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means the radius was never assigned, which differs on the wire from an explicit 0.
        /// </summary>
        private float? __pbn__proximity_inner_radius;
        private float? __pbn__proximity_outer_radius;

        /// <summary>
        /// The list is get-only and created up front, so callers add to it rather than replace it.
        /// Deserialization fills this same instance, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(3)]
        public List<AwarenessChannelName> channels_to_remove { get; } = new List<AwarenessChannelName>();

        /// <summary>
        /// Each entry carries a required channel name and its own optional settings; the list does
        /// not check for repeated names.
        /// </summary>
        [ProtoMember(4)]
        public List<ChannelOptions> channels_to_configure { get; } = new List<ChannelOptions>();

        [ProtoMember(5)]
        public float proximity_inner_radius
        {
            // An unset radius reads as 0, so use ShouldSerializeproximity_inner_radius to tell
            // "unset" apart from "set to 0".
            get => this.__pbn__proximity_inner_radius.GetValueOrDefault();
            set
            {
                // This compares the backing field. Assigning 0 while unset therefore stores it and
                // raises a notification. NaN never equals itself, so assigning NaN always stores it
                // and notifies.
                if (__pbn__proximity_inner_radius == value)
                    return;
                this.__pbn__proximity_inner_radius = new float?(value);
                OnPropertyChanged("proximity_inner_radius");
            }
        }

        /// <summary>
        /// protobuf-net calls this to decide whether to write field 5. It returns true once any
        /// value, even 0, has been assigned, and false again after Resetproximity_inner_radius.
        /// </summary>
        public bool ShouldSerializeproximity_inner_radius() => this.__pbn__proximity_inner_radius.HasValue;

        /// <summary>
        /// Clears presence so field 5 is left out on write; OnPropertyChanged is not called.
        /// </summary>
        public void Resetproximity_inner_radius() => this.__pbn__proximity_inner_radius = new float?();

        [ProtoMember(6)]
        public float proximity_outer_radius
        {
            get => this.__pbn__proximity_outer_radius.GetValueOrDefault();
            set
            {
                // Same rule as the inner radius: comparing a null field with a float is false, so
                // the first assignment always stores and notifies. The two radii are independent,
                // and the setters do not check that inner is at most outer.
                if (__pbn__proximity_outer_radius == value)
                    return;
                this.__pbn__proximity_outer_radius = new float?(value);
                OnPropertyChanged("proximity_outer_radius");
            }
        }

        public bool ShouldSerializeproximity_outer_radius() => this.__pbn__proximity_outer_radius.HasValue;

        public void Resetproximity_outer_radius() => this.__pbn__proximity_outer_radius = new float?();

        IExtension IExtensible.GetExtensionObject(
          bool createIfMissing)
        {
            // With createIfMissing false, this returns the existing extension object or null. With
            // true, it first creates one in __pbn__extensionData.
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Per-channel settings block. Only assigned options are written, so an unassigned option
        /// is absent from the message rather than sent as its default.
        /// </summary>
        [ProtoContract]
        public class ChannelOptions : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// Not nullable, so name has no presence flag.
            /// </summary>
            private AwarenessChannelName __pbn__name;
            private ChannelEvaluationMode? __pbn__eval_mode;
            private float? __pbn__gate;
            private float? __pbn__gain;
            private float? __pbn__limit;
            private float? __pbn__trigger_threshold_delta;
            private string __pbn__type_name;
            private float? __pbn__hold_time;
            private float? __pbn__cool_down_time;

            /// <summary>
            /// IsRequired makes protobuf-net always write field 1, even when name holds its type's
            /// default; there is no ShouldSerialize or Reset pair for it.
            /// </summary>
            [ProtoMember(1, IsRequired = true)]
            public AwarenessChannelName name
            {
                get => this.__pbn__name;
                set
                {
                    if (this.__pbn__name == value)
                        return;
                    this.__pbn__name = value;
                    OnPropertyChanged("name");
                }
            }

            [ProtoMember(2)]
            [DefaultValue(ChannelEvaluationMode.AWARENESS_CHANNEL_EVALMODE_PEAK)]
            public ChannelEvaluationMode eval_mode
            {
                // Unset reads as 0, which is AWARENESS_CHANNEL_EVALMODE_PEAK, the same value the
                // DefaultValue attribute names.
                get => this.__pbn__eval_mode.GetValueOrDefault();
                set
                {
                    // Assigning PEAK to an unset field stores it, so field 2 is then written even
                    // though it equals the default.
                    if (__pbn__eval_mode == value)
                        return;
                    this.__pbn__eval_mode = new ChannelEvaluationMode?(value);
                    OnPropertyChanged("eval_mode");
                }
            }

            public bool ShouldSerializeeval_mode() => this.__pbn__eval_mode.HasValue;

            public void Reseteval_mode() => this.__pbn__eval_mode = new ChannelEvaluationMode?();

            [ProtoMember(3)]
            public float gate
            {
                // gate, gain, limit and trigger_threshold_delta all read as 0 when unset; their
                // ShouldSerialize methods are the only way to see whether a 0 was actually
                // assigned.
                get => this.__pbn__gate.GetValueOrDefault();
                set
                {
                    if (__pbn__gate == value)
                        return;
                    this.__pbn__gate = new float?(value);
                    OnPropertyChanged("gate");
                }
            }

            public bool ShouldSerializegate() => this.__pbn__gate.HasValue;

            /// <summary>
            /// After reset, gate reads 0 and field 3 is omitted, with no call to OnPropertyChanged.
            /// </summary>
            public void Resetgate() => this.__pbn__gate = new float?();

            [ProtoMember(4)]
            public float gain
            {
                get => this.__pbn__gain.GetValueOrDefault();
                set
                {
                    if (__pbn__gain == value)
                        return;
                    this.__pbn__gain = new float?(value);
                    OnPropertyChanged("gain");
                }
            }

            public bool ShouldSerializegain() => this.__pbn__gain.HasValue;

            public void Resetgain() => this.__pbn__gain = new float?();

            [ProtoMember(5)]
            public float limit
            {
                get => this.__pbn__limit.GetValueOrDefault();
                set
                {
                    // Like the other float setters, this uses plain float equality: assigning -0
                    // over 0 counts as no change, while NaN always counts as a change.
                    if (__pbn__limit == value)
                        return;
                    this.__pbn__limit = new float?(value);
                    OnPropertyChanged("limit");
                }
            }

            public bool ShouldSerializelimit() => this.__pbn__limit.HasValue;

            public void Resetlimit() => this.__pbn__limit = new float?();

            [ProtoMember(6)]
            public float trigger_threshold_delta
            {
                get => this.__pbn__trigger_threshold_delta.GetValueOrDefault();
                set
                {
                    // The first assignment always stores and notifies, because the null field
                    // never equals a float.
                    if (__pbn__trigger_threshold_delta == value)
                        return;
                    this.__pbn__trigger_threshold_delta = new float?(value);
                    OnPropertyChanged("trigger_threshold_delta");
                }
            }

            public bool ShouldSerializetrigger_threshold_delta() => this.__pbn__trigger_threshold_delta.HasValue;

            public void Resettrigger_threshold_delta() => this.__pbn__trigger_threshold_delta = new float?();

            [ProtoMember(7)]
            [DefaultValue("")]
            public string type_name
            {
                get => this.__pbn__type_name ?? "";
                set
                {
                    // This compares the stored field, so assigning "" to an unset field marks it
                    // present and serializes an empty string. Assigning null clears presence and
                    // still notifies.
                    if (System.StringComparer.Ordinal.Equals(this.__pbn__type_name, value))
                        return;
                    this.__pbn__type_name = value;
                    OnPropertyChanged("type_name");
                }
            }

            /// <summary>
            /// True for "" as well as for any other non-null string, so an explicitly empty
            /// type_name is written while a null one is not.
            /// </summary>
            public bool ShouldSerializetype_name() => this.__pbn__type_name != null;

            /// <summary>
            /// Null, not "", restores the unset state; the getter still returns "" afterwards.
            /// </summary>
            public void Resettype_name() => this.__pbn__type_name = (string)null;

            [ProtoMember(8)]
            [DefaultValue(1.5f)]
            public float hold_time
            {
                get
                {
                    // Unlike the other floats, an unset hold_time reads as 1.5 rather than 0. For
                    // example, a message with no field 8 yields hold_time 1.5 and
                    // ShouldSerializehold_time false.
                    float? holdTime = this.__pbn__hold_time;
                    return holdTime.HasValue ? holdTime.GetValueOrDefault() : 1.5f;
                }
                set
                {
                    // Because the check reads the backing field, assigning 1.5 while unset stores
                    // it, so it is serialized.
                    if (__pbn__hold_time == value)
                        return;
                    this.__pbn__hold_time = new float?(value);
                    OnPropertyChanged("hold_time");
                }
            }

            public bool ShouldSerializehold_time() => this.__pbn__hold_time.HasValue;

            /// <summary>
            /// After reset, the getter returns 1.5 again and field 8 is omitted.
            /// </summary>
            public void Resethold_time() => this.__pbn__hold_time = new float?();

            [ProtoMember(9)]
            [DefaultValue(1.5f)]
            public float cool_down_time
            {
                get
                {
                    float? coolDownTime = this.__pbn__cool_down_time;
                    // Same fallback as hold_time: unset reads as 1.5, matching DefaultValue(1.5f).
                    return coolDownTime.HasValue ? coolDownTime.GetValueOrDefault() : 1.5f;
                }
                set
                {
                    // Assigning 1.5 while unset stores it and makes field 9 serialize, although
                    // the getter result does not change.
                    if (__pbn__cool_down_time == value)
                        return;
                    this.__pbn__cool_down_time = new float?(value);
                    OnPropertyChanged("cool_down_time");
                }
            }

            public bool ShouldSerializecool_down_time() => this.__pbn__cool_down_time.HasValue;

            public void Resetcool_down_time() => this.__pbn__cool_down_time = new float?();

            IExtension IExtensible.GetExtensionObject(
              bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }
        }

        /// <summary>
        /// Members are numbered from 0 in declaration order: PEAK 0, AVERAGE 1, SUM 2,
        /// SUM_SPLITSIGN 3 and AVERAGE_SPLITSIGN 4. Those numbers go on the wire, so inserting or
        /// reordering members changes the meaning of received values.
        /// </summary>
        [ProtoContract]
        public enum ChannelEvaluationMode
        {
            AWARENESS_CHANNEL_EVALMODE_PEAK,
            AWARENESS_CHANNEL_EVALMODE_AVERAGE,
            AWARENESS_CHANNEL_EVALMODE_SUM,
            AWARENESS_CHANNEL_EVALMODE_SUM_SPLITSIGN,
            AWARENESS_CHANNEL_EVALMODE_AVERAGE_SPLITSIGN,
        }
    }
}
