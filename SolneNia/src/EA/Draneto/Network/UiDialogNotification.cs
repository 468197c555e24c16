/*
 * Defines a protobuf-net message for a notification dialog that travels as extension tag 102 on a
 * UiDialogMessage and is read and written through the nested Extensions helpers. It carries enums
 * for expansion, urgency, level, look and auto-delete reason, two choice messages for icon
 * responses, a save id, a persistence flag and career arguments. Scalars sit in nullable fields so
 * ShouldSerialize can leave unset ones out, and setters notify only on a real change.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.Shared;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogNotification : BRADATOProtoBuf, IExtensible
	{
        [ProtoContract]
        public enum NotificationAutoDeleteReason
        {
            NO_REASON = 0,
            LEAVE_LIVE_MODE = 1
        }
        [ProtoContract]
        public enum NotificationCriticality
        {
            DEFAULT = 0,
            URGENT = 1
        }
        [ProtoContract]
        public enum NotificationExpandBehavior
        {
            USER_SETTING = 0,
            FORCE_EXPAND = 1
        }
        [ProtoContract]
        public enum NotificationLevel
        {
            PLAYER = 0,
            SIM = 1,
            GALLERY = 2
        }
        [ProtoContract]
        public enum NotificationVisualType
        {
            INFORMATION = 0,
            SPEECH = 1,
            SPECIAL_MOMENT = 2
        }
        /// <summary>
        /// These helpers exist because tag 102 lives in UiDialogMessage's extension data rather
        /// than in a declared member.
        /// </summary>
        public static class Extensions
        {
            public static UiDialogNotification Getdialog(UiDialogMessage obj)
            {
                // A null message yields null before the library is called; otherwise the value
                // under tag 102 is decoded as a UiDialogNotification, or null when that tag is
                // absent.
                return (obj == null) ? null : Extensible.GetValue<UiDialogNotification>(obj, 102);
            }

            public static void Setdialog(UiDialogMessage obj, UiDialogNotification value)
            {
                // AppendValue adds an occurrence of tag 102 instead of overwriting, so calling
                // this twice leaves two encoded copies on the message.
                Extensible.AppendValue<UiDialogNotification>(obj, 102, value);
            }
        }
        /// <summary>
        /// Holds unknown tags read from the wire for this message.
        /// </summary>
        private IExtension __pbn__extensionData;
        private NotificationExpandBehavior? __pbn__expand_behavior;
        private NotificationCriticality? __pbn__criticality;
        private NotificationLevel? __pbn__information_level;
        private NotificationVisualType? __pbn__visual_type;
        private UiDialogChoiceMessage __pbn__primary_icon_response;
        private UiDialogChoiceMessage __pbn__secondary_icon_response;
        private ulong? __pbn__save_uid;
        private bool? __pbn__does_persist;
        private UiCareerNotificationArgs __pbn__career_args;
        private NotificationAutoDeleteReason? __pbn__auto_delete_reason;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Tags 1 to 10 fix the wire layout; reordering members is harmless, but renumbering them
		/// is not.
		/// </summary>
		[ProtoMember(1)]
		[DefaultValue(NotificationExpandBehavior.USER_SETTING)]
		public NotificationExpandBehavior expand_behavior
		{
			get
			{
				return __pbn__expand_behavior.GetValueOrDefault();
			}
			set
			{
				// Assigning USER_SETTING while the field is unset stores it, so 0 is written
				// explicitly.
				if (__pbn__expand_behavior != value)
				{
					__pbn__expand_behavior = value;
                    OnPropertyChanged("expand_behavior");
				}
			}
		}

		public bool ShouldSerializeexpand_behavior()
		{
			return __pbn__expand_behavior.HasValue;
		}

		public void Resetexpand_behavior()
		{
			__pbn__expand_behavior = null;
		}

		[ProtoMember(2)]
		[DefaultValue(NotificationCriticality.DEFAULT)]
		public NotificationCriticality criticality
		{
			get
			{
				return __pbn__criticality.GetValueOrDefault();
			}
			set
			{
				if (__pbn__criticality != value)
				{
					__pbn__criticality = value;
                    OnPropertyChanged("criticality");
				}
			}
		}

		public bool ShouldSerializecriticality()
		{
			return __pbn__criticality.HasValue;
		}

		public void Resetcriticality()
		{
			__pbn__criticality = null;
		}

		[ProtoMember(3)]
		[DefaultValue(NotificationLevel.PLAYER)]
		public NotificationLevel information_level
		{
			get
			{
				return __pbn__information_level.GetValueOrDefault();
			}
			set
			{
				if (__pbn__information_level != value)
				{
					__pbn__information_level = value;
                    OnPropertyChanged("information_level");
				}
			}
		}

		public bool ShouldSerializeinformation_level()
		{
			return __pbn__information_level.HasValue;
		}

		public void Resetinformation_level()
		{
			__pbn__information_level = null;
		}

		[ProtoMember(4)]
		[DefaultValue(NotificationVisualType.INFORMATION)]
		public NotificationVisualType visual_type
		{
			get
			{
				return __pbn__visual_type.GetValueOrDefault();
			}
			set
			{
				if (__pbn__visual_type != value)
				{
					__pbn__visual_type = value;
                    OnPropertyChanged("visual_type");
				}
			}
		}

		public bool ShouldSerializevisual_type()
		{
			return __pbn__visual_type.HasValue;
		}

		public void Resetvisual_type()
		{
			__pbn__visual_type = null;
		}

		[ProtoMember(5)]
		public UiDialogChoiceMessage primary_icon_response
		{
			get
			{
				return __pbn__primary_icon_response;
			}
			set
			{
				// The same instance is a no-op, while a different instance replaces the field and
				// notifies unless UiDialogChoiceMessage's Equals treats the two as equal.
				if (!object.Equals(__pbn__primary_icon_response, value))
				{
					__pbn__primary_icon_response = value;
                    OnPropertyChanged("primary_icon_response");
				}
			}
		}

		[ProtoMember(6)]
		public UiDialogChoiceMessage secondary_icon_response
		{
			get
			{
				return __pbn__secondary_icon_response;
			}
			set
			{
				if (!object.Equals(__pbn__secondary_icon_response, value))
				{
					__pbn__secondary_icon_response = value;
                    OnPropertyChanged("secondary_icon_response");
				}
			}
		}

		[ProtoMember(7)]
		public ulong save_uid
		{
			get
			{
				return __pbn__save_uid.GetValueOrDefault();
			}
			set
			{
				if (__pbn__save_uid != value)
				{
					// Through the getter, 0 and unset look the same; only ShouldSerializesave_uid
					// tells them apart.
					__pbn__save_uid = value;
                    OnPropertyChanged("save_uid");
				}
			}
		}

		public bool ShouldSerializesave_uid()
		{
			return __pbn__save_uid.HasValue;
		}

		public void Resetsave_uid()
		{
			__pbn__save_uid = null;
		}

		[ProtoMember(8)]
		[DefaultValue(true)]
		public bool does_persist
		{
			get
			{
				// Unlike the other scalars, the fallback is true: a fresh message reads true, and
				// so does one after Resetdoes_persist, while ShouldSerializedoes_persist stays
				// false and tag 8 is left out.
				return __pbn__does_persist ?? true;
			}
			set
			{
				// Assigning true to an unset field stores it, so it is written. Reading the message
				// back here still gives true.
				if (__pbn__does_persist != value)
				{
					__pbn__does_persist = value;
                    OnPropertyChanged("does_persist");
				}
			}
		}

		public bool ShouldSerializedoes_persist()
		{
			return __pbn__does_persist.HasValue;
		}

		public void Resetdoes_persist()
		{
			__pbn__does_persist = null;
		}

		[ProtoMember(9)]
		public UiCareerNotificationArgs career_args
		{
			get
			{
				return __pbn__career_args;
			}
			set
			{
				if (!object.Equals(__pbn__career_args, value))
				{
					__pbn__career_args = value;
                    OnPropertyChanged("career_args");
				}
			}
		}

		[ProtoMember(10)]
		[DefaultValue(NotificationAutoDeleteReason.NO_REASON)]
		public NotificationAutoDeleteReason auto_delete_reason
		{
			get
			{
				// Example: a message decoded without tag 10 reports NO_REASON and
				// ShouldSerializeauto_delete_reason is false; setting LEAVE_LIVE_MODE stores 1 and
				// makes it true.
				return __pbn__auto_delete_reason.GetValueOrDefault();
			}
			set
			{
				if (__pbn__auto_delete_reason != value)
				{
					__pbn__auto_delete_reason = value;
                    OnPropertyChanged("auto_delete_reason");
				}
			}
		}

		public bool ShouldSerializeauto_delete_reason()
		{
			return __pbn__auto_delete_reason.HasValue;
		}

		public void Resetauto_delete_reason()
		{
			// As with every Reset here, listeners are not notified.
			__pbn__auto_delete_reason = null;
		}
	}
}
