using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using DRASANEX.Draneto.Network;



#nullable disable
namespace EA.Draneto.Network;


        /// <summary>
        /// This is a playlist update. Version and final-loop flag are always sent, clip keys are
        /// sent in list order, and the rest are sent only once assigned.
        /// </summary>
        [ProtoContract]
        public class VideoSetPlaylist : BRADATOProtoBuf, IExtensible
        {
          /// <summary>
          /// Holds wire fields that match no ProtoMember number in this class, so they can be
          /// written back out; it stays null until GetExtensionObject is called with
          /// createIfMissing true.
          /// </summary>
          private IExtension __pbn__extensionData;
          private uint versionId;
          private bool finalLoop;
          /// <summary>
          /// Created with the object and never replaced, so clip_keys is never null; an empty list
          /// writes no field 2 entries at all.
          /// </summary>
          private List<ResourceKey> clipKeys = new List<ResourceKey>();
          /// <summary>
          /// Each nullable field below is null until its property is first assigned or after its
          /// Reset method runs, and that null state is what ShouldSerialize reports.
          /// </summary>
          private bool? __pbn__video_overlay;
          private uint? __pbn__mute_speed;
          private uint? __pbn__distortion_speed;
          private ulong? __pbn__speed_audio_clip_replacement;
          private bool? __pbn__append_clip;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            // Passes the field by reference so the shared helper can create the extension object
            // on demand and store it back here.
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          /// <summary>
          /// IsRequired makes version_id go on the wire even when it is 0, unlike the nullable
          /// members further down.
          /// </summary>
          [ProtoMember(1, IsRequired = true)]
          public uint version_id
          {
            get => this.versionId;
            set
            {
              // Skipping an equal value keeps OnPropertyChanged from firing when nothing changed.
              if (this.versionId == value)
                return;
              this.versionId = value;
              this.OnPropertyChanged("version_id");
            }
          }

          /// <summary>
          /// There is no setter and no notification: callers add, remove or clear through the list
          /// itself, and the keys keep the order they have in the list.
          /// </summary>
          [ProtoMember(2)]
          public List<ResourceKey> clip_keys => this.clipKeys;

          /// <summary>
          /// Field number 3 is declared after field 2 here; the numbers, not the declaration order,
          /// identify the fields on the wire, so changing one breaks decoding by peers that keep
          /// the old number.
          /// </summary>
          [ProtoMember(3, IsRequired = true)]
          public bool final_loop
          {
            get => this.finalLoop;
            set
            {
              if (this.finalLoop == value)
                return;
              this.finalLoop = value;
              this.OnPropertyChanged("final_loop");
            }
          }

          [ProtoMember(4)]
          public bool video_overlay
          {
            // An unset field reads as false, the same as an explicit false; only
            // ShouldSerializevideo_overlay tells the two apart.
            get => this.__pbn__video_overlay.GetValueOrDefault();
            set
            {
              // This compares the nullable field, not the getter, so assigning false to an unset
              // field stores it and it is written. The same holds for every optional property here
              // when it is given its fallback value.
              if (this.__pbn__video_overlay == value)
                return;
              this.__pbn__video_overlay = new bool?(value);
              this.OnPropertyChanged("video_overlay");
            }
          }

          /// <summary>
          /// protobuf-net looks for a method named ShouldSerialize plus the member name and writes
          /// field 4 only when it returns true.
          /// </summary>
          public bool ShouldSerializevideo_overlay() => this.__pbn__video_overlay.HasValue;

          /// <summary>
          /// Clearing goes straight to the field and calls no OnPropertyChanged, so listeners are
          /// not told the value fell back to false.
          /// </summary>
          public void Resetvideo_overlay() => this.__pbn__video_overlay = new bool?();

          [ProtoMember(5)]
          public uint mute_speed
          {
            // Reads 0 when unassigned, so a speed explicitly set to 0 and one never set look alike
            // here.
            get => this.__pbn__mute_speed.GetValueOrDefault();
            set
            {
              if (this.__pbn__mute_speed == value)
                return;
              this.__pbn__mute_speed = new uint?(value);
              this.OnPropertyChanged("mute_speed");
            }
          }

          public bool ShouldSerializemute_speed() => this.__pbn__mute_speed.HasValue;

          public void Resetmute_speed() => this.__pbn__mute_speed = new uint?();

          [ProtoMember(6)]
          public uint distortion_speed
          {
            get => this.__pbn__distortion_speed.GetValueOrDefault();
            set
            {
              if (this.__pbn__distortion_speed == value)
                return;
              this.__pbn__distortion_speed = new uint?(value);
              this.OnPropertyChanged("distortion_speed");
            }
          }

          public bool ShouldSerializedistortion_speed() => this.__pbn__distortion_speed.HasValue;

          public void Resetdistortion_speed() => this.__pbn__distortion_speed = new uint?();

          /// <summary>
          /// A ulong with the default format is written as a varint, from one byte for small values
          /// up to ten bytes for the largest.
          /// </summary>
          [ProtoMember(7)]
          public ulong speed_audio_clip_replacement
          {
            get => this.__pbn__speed_audio_clip_replacement.GetValueOrDefault();
            set
            {
              if (this.__pbn__speed_audio_clip_replacement == value)
                return;
              this.__pbn__speed_audio_clip_replacement = new ulong?(value);
              this.OnPropertyChanged("speed_audio_clip_replacement");
            }
          }

          public bool ShouldSerializespeed_audio_clip_replacement()
          {
            return this.__pbn__speed_audio_clip_replacement.HasValue;
          }

          public void Resetspeed_audio_clip_replacement()
          {
            this.__pbn__speed_audio_clip_replacement = new ulong?();
          }

          /// <summary>
          /// The getter's fallback for an unassigned field is false, the same value this attribute
          /// names.
          /// </summary>
          [DefaultValue(false)]
          [ProtoMember(8)]
          public bool append_clip
          {
            get => this.__pbn__append_clip.GetValueOrDefault();
            set
            {
              if (this.__pbn__append_clip == value)
                return;
              this.__pbn__append_clip = new bool?(value);
              this.OnPropertyChanged("append_clip");
            }
          }

          public bool ShouldSerializeappend_clip() => this.__pbn__append_clip.HasValue;

          public void Resetappend_clip() => this.__pbn__append_clip = new bool?();
        }

        [ProtoContract]
        public class SetLightDimmer : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// Compared with == in the setter, so a NaN stored here never equals a new NaN and each
          /// such assignment raises a notification again.
          /// </summary>
          private float dimmerValue;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1, IsRequired = true)]
          public float dimmer
          {
            get => this.dimmerValue;
            set
            {
              // Float equality treats 0.0 and -0.0 as equal, so assigning -0.0 over 0.0 keeps the
              // stored 0.0 and notifies nothing.
              if (this.dimmerValue == value)
                return;
              this.dimmerValue = value;
              this.OnPropertyChanged("dimmer");
            }
          }
        }

        [ProtoContract]
        public class SetLightMaterialStates : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// Both states are optional; a message with neither assigned writes no fields, yet both
          /// properties read as 0.
          /// </summary>
          private uint? __pbn__material_state_on;
          private uint? __pbn__material_state_off;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1)]
          public uint material_state_on
          {
            // The getter hides whether the value was assigned; check
            // ShouldSerializematerial_state_on before treating 0 as a real state.
            get => this.__pbn__material_state_on.GetValueOrDefault();
            set
            {
              if (this.__pbn__material_state_on == value)
                return;
              this.__pbn__material_state_on = new uint?(value);
              this.OnPropertyChanged("material_state_on");
            }
          }

          public bool ShouldSerializematerial_state_on() => this.__pbn__material_state_on.HasValue;

          public void Resetmaterial_state_on() => this.__pbn__material_state_on = new uint?();

          [ProtoMember(2)]
          public uint material_state_off
          {
            get => this.__pbn__material_state_off.GetValueOrDefault();
            set
            {
              if (this.__pbn__material_state_off == value)
                return;
              this.__pbn__material_state_off = new uint?(value);
              this.OnPropertyChanged("material_state_off");
            }
          }

          public bool ShouldSerializematerial_state_off() => this.__pbn__material_state_off.HasValue;

          public void Resetmaterial_state_off() => this.__pbn__material_state_off = new uint?();
        }

        [ProtoContract]
        public class SetLightColor : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// A plain field, not nullable, so there is no ShouldSerialize or Reset pair for color.
          /// </summary>
          private Vector3 colorValue;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1)]
          public Vector3 color
          {
            get => this.colorValue;
            set
            {
              // object.Equals accepts null on either side, so assigning null while the field is
              // already null returns early without notification.
              if (object.Equals(this.colorValue, value))
                return;
              this.colorValue = value;
              this.OnPropertyChanged("color");
            }
          }
        }

        [ProtoContract]
        public class SetCensorState : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          private uint censorState;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          /// <summary>
          /// Required, so a censor state of 0 is still written rather than left for the reader to
          /// assume.
          /// </summary>
          [ProtoMember(1, IsRequired = true)]
          public uint censor_state
          {
            get => this.censorState;
            set
            {
              if (this.censorState == value)
                return;
              this.censorState = value;
              this.OnPropertyChanged("censor_state");
            }
          }
        }

        [ProtoContract]
        public class FadeOpacity : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// Both values are required and go on the wire even when 0.
          /// </summary>
          private float fadeDuration;
          private float targetValue;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1, IsRequired = true)]
          public float duration
          {
            get => this.fadeDuration;
            set
            {
              // As with the other float setters, NaN never compares equal to itself and -0.0
              // compares equal to 0.0.
              if (this.fadeDuration == value)
                return;
              this.fadeDuration = value;
              this.OnPropertyChanged("duration");
            }
          }

          [ProtoMember(2, IsRequired = true)]
          public float target_value
          {
            get => this.targetValue;
            set
            {
              if (this.targetValue == value)
                return;
              this.targetValue = value;
              this.OnPropertyChanged("target_value");
            }
          }
        }

        [ProtoContract]
        public class SetStandInModel : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// Changed only through model_key, which notifies under the name model_key.
          /// </summary>
          private ResourceKey modelKey;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1, IsRequired = true)]
          public ResourceKey model_key
          {
            get => this.modelKey;
            set
            {
              // Uses object.Equals rather than ==, so the comparison goes through ResourceKey's
              // own Equals instead of an operator overload.
              if (object.Equals(this.modelKey, value))
                return;
              this.modelKey = value;
              this.OnPropertyChanged("model_key");
            }
          }
        }

        /// <summary>
        /// Uses the same field numbers and types as FadeOpacity, so bytes written by one class
        /// decode cleanly as the other.
        /// </summary>
        [ProtoContract]
        public class FadeFadeablePartOpacity : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          private float fadeDuration;
          private float targetValue;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1, IsRequired = true)]
          public float duration
          {
            get => this.fadeDuration;
            set
            {
              if (this.fadeDuration == value)
                return;
              this.fadeDuration = value;
              this.OnPropertyChanged("duration");
            }
          }

          [ProtoMember(2, IsRequired = true)]
          public float target_value
          {
            get => this.targetValue;
            set
            {
              if (this.targetValue == value)
                return;
              this.targetValue = value;
              this.OnPropertyChanged("target_value");
            }
          }
        }

        [ProtoContract]
        public class SetObjectDefStateIndex : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          /// <summary>
          /// A single required index, written even when it is 0.
          /// </summary>
          private uint objectDefStateIndex;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          [ProtoMember(1, IsRequired = true)]
          public uint object_def_state_index
          {
            get => this.objectDefStateIndex;
            set
            {
              if (this.objectDefStateIndex == value)
                return;
              this.objectDefStateIndex = value;
              this.OnPropertyChanged("object_def_state_index");
            }
          }
        }

        /// <summary>
        /// money is unsigned, so it cannot carry a negative balance. reason and vfx_amount are sent
        /// only once assigned.
        /// </summary>
        [ProtoContract]
        public class SetMoney : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            private uint moneyAmount;
            private uint? __pbn__reason;
            /// <summary>
            /// Unlike money, this amount is signed and may be negative.
            /// </summary>
            private int? __pbn__vfx_amount;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1, IsRequired = true)]
            public uint money
            {
                get => this.moneyAmount;
                set
                {
                // money is compared and stored as given; nothing here checks it against reason or
                // vfx_amount.
                if (this.moneyAmount == value)
                    return;
                this.moneyAmount = value;
                this.OnPropertyChanged(nameof(money));
                }
            }

            [ProtoMember(2)]
            public uint reason
            {
                get => this.__pbn__reason.GetValueOrDefault();
                set
                {
                if (this.__pbn__reason == value)
                    return;
                this.__pbn__reason = new uint?(value);
                this.OnPropertyChanged(nameof(reason));
                }
            }

            public bool ShouldSerializereason() => this.__pbn__reason.HasValue;

            public void Resetreason() => this.__pbn__reason = new uint?();

            [ProtoMember(3)]
            public int vfx_amount
            {
                get => this.__pbn__vfx_amount.GetValueOrDefault();
                set
                {
                // A negative int is written as a ten-byte varint under the default format, so -5
                // takes ten bytes while 5 takes one.
                if (this.__pbn__vfx_amount == value)
                    return;
                this.__pbn__vfx_amount = new int?(value);
                this.OnPropertyChanged(nameof(vfx_amount));
                }
            }

            public bool ShouldSerializevfx_amount() => this.__pbn__vfx_amount.HasValue;

            public void Resetvfx_amount() => this.__pbn__vfx_amount = new int?();
        }

        /// <summary>
        /// A painting update. The painting id and reveal level are always sent, and the texture ids
        /// are sent only once set.
        /// </summary>
        [ProtoContract]
        public class SetPainting : BRADATOProtoBuf, IExtensible
        {
            private IExtension __pbn__extensionData;
            /// <summary>
            /// Required and written as a varint, so a painting id of 0 is still sent.
            /// </summary>
            private ulong paintingId;
            private uint revealLevel;
            private bool? __pbn__use_overlay;
            private uint? __pbn__effect;
            private ulong? __pbn__stage_texture_id;
            private ulong? __pbn__overlay_texture_id;
            private ulong? __pbn__reveal_texture_id;

            IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            {
                return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
            }

            [ProtoMember(1, IsRequired = true)]
            public ulong painting
            {
                get => this.paintingId;
                set
                {
                if (this.paintingId == value)
                    return;
                this.paintingId = value;
                this.OnPropertyChanged(nameof(painting));
                }
            }

            [ProtoMember(2, IsRequired = true)]
            public uint reveal_level
            {
                get => this.revealLevel;
                set
                {
                if (this.revealLevel == value)
                    return;
                this.revealLevel = value;
                this.OnPropertyChanged(nameof(reveal_level));
                }
            }

            [DefaultValue(false)]
            [ProtoMember(3)]
            public bool use_overlay
            {
                // Reads false until assigned, matching the DefaultValue(false) on this property.
                get => this.__pbn__use_overlay.GetValueOrDefault();
                set
                {
                if (this.__pbn__use_overlay == value)
                    return;
                this.__pbn__use_overlay = new bool?(value);
                this.OnPropertyChanged(nameof(use_overlay));
                }
            }

            public bool ShouldSerializeuse_overlay() => this.__pbn__use_overlay.HasValue;

            public void Resetuse_overlay() => this.__pbn__use_overlay = new bool?();

            /// <summary>
            /// This attribute value equals uint.MaxValue, the same fallback the getter returns.
            /// </summary>
            [DefaultValue(4294967295u)]
            [ProtoMember(4)]
            public uint effect
            {
                // Unlike the other optional getters, this one falls back to uint.MaxValue rather
                // than 0: unset reads 4294967295, and an effect set to 0 reads 0.
                get => this.__pbn__effect ?? uint.MaxValue;
                set
                {
                // Assigning uint.MaxValue or 0 to an unset effect stores it, so the field is
                // written.
                if (this.__pbn__effect == value)
                    return;
                this.__pbn__effect = new uint?(value);
                this.OnPropertyChanged(nameof(effect));
                }
            }

            public bool ShouldSerializeeffect() => this.__pbn__effect.HasValue;

            /// <summary>
            /// After a reset the getter again reads uint.MaxValue and ShouldSerializeeffect returns
            /// false.
            /// </summary>
            public void Reseteffect() => this.__pbn__effect = new uint?();

            [ProtoMember(5)]
            public ulong stage_texture_id
            {
                // The three texture ids are independent: each reads 0 until assigned and is
                // written only once assigned.
                get => this.__pbn__stage_texture_id.GetValueOrDefault();
                set
                {
                if (this.__pbn__stage_texture_id == value)
                    return;
                this.__pbn__stage_texture_id = new ulong?(value);
                this.OnPropertyChanged(nameof(stage_texture_id));
                }
            }

            public bool ShouldSerializestage_texture_id() => this.__pbn__stage_texture_id.HasValue;

            public void Resetstage_texture_id() => this.__pbn__stage_texture_id = new ulong?();

            [ProtoMember(6)]
            public ulong overlay_texture_id
            {
                get => this.__pbn__overlay_texture_id.GetValueOrDefault();
                set
                {
                if (this.__pbn__overlay_texture_id == value)
                    return;
                this.__pbn__overlay_texture_id = new ulong?(value);
                this.OnPropertyChanged(nameof(overlay_texture_id));
                }
            }

            public bool ShouldSerializeoverlay_texture_id() => this.__pbn__overlay_texture_id.HasValue;

            public void Resetoverlay_texture_id() => this.__pbn__overlay_texture_id = new ulong?();

            [ProtoMember(7)]
            public ulong reveal_texture_id
            {
                get => this.__pbn__reveal_texture_id.GetValueOrDefault();
                set
                {
                if (this.__pbn__reveal_texture_id == value)
                    return;
                this.__pbn__reveal_texture_id = new ulong?(value);
                this.OnPropertyChanged(nameof(reveal_texture_id));
                }
            }

            /// <summary>
            /// Reports whether reveal_texture_id was assigned; a reveal texture id explicitly set
            /// to 0 still returns true.
            /// </summary>
            public bool ShouldSerializereveal_texture_id() => this.__pbn__reveal_texture_id.HasValue;

            public void Resetreveal_texture_id() => this.__pbn__reveal_texture_id = new ulong?();
        }

        [ProtoContract]
        public class SimPhotoInfo : BRADATOProtoBuf, IExtensible
        {
          private IExtension __pbn__extensionData;
          private ulong? __pbn__participant_sim_id;
          private Vector3 participantSimPosition;
          private AnimationStateRequest animationPose;

          IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
          }

          /// <summary>
          /// FixedSize writes the id as a fixed 64-bit value, eight bytes every time, so an id of 1
          /// takes eight bytes where a varint would take one.
          /// </summary>
          [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
          public ulong participant_sim_id
          {
            // Reads 0 when no participant id was assigned; ShouldSerializeparticipant_sim_id tells
            // that case apart from an explicit 0.
            get => this.__pbn__participant_sim_id.GetValueOrDefault();
            set
            {
              if (this.__pbn__participant_sim_id == value)
                return;
              this.__pbn__participant_sim_id = new ulong?(value);
              this.OnPropertyChanged("participant_sim_id");
            }
          }

          public bool ShouldSerializeparticipant_sim_id() => this.__pbn__participant_sim_id.HasValue;

          public void Resetparticipant_sim_id() => this.__pbn__participant_sim_id = new ulong?();

          [ProtoMember(2)]
          public Vector3 participant_sim_position
          {
            get => this.participantSimPosition;
            set
            {
              // object.Equals handles a null current or new position, so swapping between null and
              // a value notifies and null over null does not.
              if (object.Equals(this.participantSimPosition, value))
                return;
              this.participantSimPosition = value;
              this.OnPropertyChanged("participant_sim_position");
            }
          }

          /// <summary>
          /// A nested message in field 3; its contents are serialized by its own contract, and this
          /// setter only sees a change when the stored object is replaced.
          /// </summary>
          [ProtoMember(3)]
          public AnimationStateRequest animation_pose
          {
            get => this.animationPose;
            set
            {
              if (object.Equals(this.animationPose, value))
                return;
              this.animationPose = value;
              this.OnPropertyChanged("animation_pose");
            }
          }
        }
