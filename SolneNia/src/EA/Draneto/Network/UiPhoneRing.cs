/*
 * Describes a protobuf-net message for an incoming phone event: a ring style, an optional nested
 * dialog message and a caller id. The enum and caller id use nullable backing fields, so
 * ShouldSerialize writes them only once set. The dialog is stored by reference, and setters notify
 * only on change.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiPhoneRing : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Members encode as the numbers 0 to 4, and NONE is also what an unset field reads as.
        /// </summary>
        [ProtoContract]
        public enum PhoneRingType
        {
            NONE = 0,
            BUZZ = 1,
            RING = 2,
            ALARM = 3,
            PIVOTAL_MOMENT = 4
        }

		private IExtension __pbn__extensionData;
		private PhoneRingType? __pbn__phone_ring_type;
		private UiDialogMessage __pbn__dialog;
		private ulong? __pbn__caller_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		[DefaultValue(PhoneRingType.NONE)]
		public PhoneRingType phone_ring_type
		{
			get
			{
				return __pbn__phone_ring_type.GetValueOrDefault();
			}
			set
			{
				if (__pbn__phone_ring_type != value)
				{
					__pbn__phone_ring_type = value;
                    OnPropertyChanged("phone_ring_type");
				}
			}
		}

		public bool ShouldSerializephone_ring_type()
		{
			return __pbn__phone_ring_type.HasValue;
		}

		public void Resetphone_ring_type()
		{
			__pbn__phone_ring_type = null;
		}

		[ProtoMember(2)]
		public UiDialogMessage dialog
		{
			get
			{
				return __pbn__dialog;
			}
			set
			{
				if (!object.Equals(__pbn__dialog, value))
				{
					// The nested dialog can itself carry a notification under extension tag 102,
					// reached through UiDialogNotification.Extensions.
					__pbn__dialog = value;
                    OnPropertyChanged("dialog");
				}
			}
		}

		[ProtoMember(3)]
		public ulong caller_id
		{
			get
			{
				return __pbn__caller_id.GetValueOrDefault();
			}
			set
			{
				// Assigning 0 to an unset caller_id stores it, so it is written.
				if (__pbn__caller_id != value)
				{
					__pbn__caller_id = value;
                    OnPropertyChanged("caller_id");
				}
			}
		}

		public bool ShouldSerializecaller_id()
		{
			return __pbn__caller_id.HasValue;
		}

		public void Resetcaller_id()
		{
			// Clearing does not notify, and the getter then returns 0.
			__pbn__caller_id = null;
		}
	}
}
