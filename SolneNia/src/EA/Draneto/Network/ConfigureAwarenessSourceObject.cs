/*
 * Describes a protobuf-net message that sets values on named gameplay channels and three optional
 * audio parameters for a source object. The audio floats use nullable backing fields with
 * ShouldSerialize and Reset methods, so unassigned ones are left off the wire. Each channel
 * entry's name and value are required and always written. Setters call OnPropertyChanged only on a
 * change, and unknown fields are kept in the extension slot for round trips.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class ConfigureAwarenessSourceObject : BRADATOProtoBuf, IExtensible
    {
        private IExtension __pbn__extensionData;
        /// <summary>
        /// Null means unassigned; the getter turns it into 0.
        /// </summary>
        private float? __pbn__audio_volume_multiplier;
        private float? __pbn__audio_full_volume_radius;
        private float? __pbn__audio_falloff_radius;

        /// <summary>
        /// A get-only list that deserialization fills in place. It does not check for repeated
        /// names.
        /// </summary>
        [ProtoMember(3)]
        public List<GameplayChannelValue> gameplay_channel_values { get; } = new List<GameplayChannelValue>();

        [ProtoMember(4)]
        public float audio_volume_multiplier
        {
            get => this.__pbn__audio_volume_multiplier.GetValueOrDefault();
            set
            {
                // An unset field reads as 0; assigning 0 while unset stores it, so it is
                // serialized. The same holds for both radii below.
                if (__pbn__audio_volume_multiplier == value)
                    return;
                this.__pbn__audio_volume_multiplier = new float?(value);
                OnPropertyChanged("audio_volume_multiplier");
            }
        }

        /// <summary>
        /// True after any assignment, including 0, and false after Resetaudio_volume_multiplier.
        /// </summary>
        public bool ShouldSerializeaudio_volume_multiplier() => this.__pbn__audio_volume_multiplier.HasValue;

        /// <summary>
        /// Clears presence without calling OnPropertyChanged; the getter then reads 0 again.
        /// </summary>
        public void Resetaudio_volume_multiplier() => this.__pbn__audio_volume_multiplier = new float?();

        [ProtoMember(5)]
        public float audio_full_volume_radius
        {
            get => this.__pbn__audio_full_volume_radius.GetValueOrDefault();
            set
            {
                if (__pbn__audio_full_volume_radius == value)
                    return;
                this.__pbn__audio_full_volume_radius = new float?(value);
                OnPropertyChanged("audio_full_volume_radius");
            }
        }

        public bool ShouldSerializeaudio_full_volume_radius() => this.__pbn__audio_full_volume_radius.HasValue;

        public void Resetaudio_full_volume_radius() => this.__pbn__audio_full_volume_radius = new float?();

        [ProtoMember(6)]
        public float audio_falloff_radius
        {
            get => this.__pbn__audio_falloff_radius.GetValueOrDefault();
            set
            {
                if (__pbn__audio_falloff_radius == value)
                    return;
                this.__pbn__audio_falloff_radius = new float?(value);
                OnPropertyChanged("audio_falloff_radius");
            }
        }

        /// <summary>
        /// protobuf-net checks this before writing field 6.
        /// </summary>
        public bool ShouldSerializeaudio_falloff_radius() => this.__pbn__audio_falloff_radius.HasValue;

        public void Resetaudio_falloff_radius() => this.__pbn__audio_falloff_radius = new float?();

        IExtension IExtensible.GetExtensionObject(
          bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoContract]
        public class GameplayChannelValue : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            private AwarenessChannelName __pbn__name;
            /// <summary>
            /// A plain float with no presence flag. Field 2 is required, so 0 is written like any
            /// other value.
            /// </summary>
            private float __pbn__value;

            [ProtoMember(1, IsRequired = true)]
            public AwarenessChannelName name
            {
                get => this.__pbn__name;
                set
                {
                    // With no nullable backing, the first assignment notifies only when the new
                    // name differs from the field's initial default.
                    if (this.__pbn__name == value)
                        return;
                    this.__pbn__name = value;
                    OnPropertyChanged("name");
                }
            }

            [ProtoMember(2, IsRequired = true)]
            public float value
            {
                get => this.__pbn__value;
                set
                {
                    // Ordinary float equality: assigning -0 over 0 is treated as no change, while
                    // NaN always counts as a change and notifies.
                    if (this.__pbn__value == value)
                        return;
                    this.__pbn__value = value;
                    OnPropertyChanged("value");
                }
            }

            IExtension IExtensible.GetExtensionObject(
              bool createIfMissing)
            {
                // Returns null when no unknown fields were read and createIfMissing is false.
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }
        }
    }
}
