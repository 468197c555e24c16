/*
 * Defines a protobuf-net message with ten numbered fields that raises OnPropertyChanged with the
 * property name whenever a setter stores a different value. Scalar fields sit in nullable backing
 * fields. Getters show null as the type's default, ShouldSerialize methods let the serializer skip
 * fields that were never set, and Reset methods clear them again. Wire fields the contract does
 * not declare are kept in the extension storage.
 */
using ProtoBuf;
using System.ComponentModel;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiCalendarMessage : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Created on first use to hold wire fields whose tags this contract does not declare, so
		/// they survive a read-and-write round trip.
		/// </summary>
		private IExtension __pbn__extensionData;
		/// <summary>
		/// Null means never set or reset, which is distinct from an explicit 0; that difference is
		/// what lets unset fields stay off the wire.
		/// </summary>
		private uint? __pbn__event_type;
		private IconInfo __pbn__calendar_icon;
		private ulong? __pbn__start_time;
		private ulong? __pbn__lot_id;
		private LocalizedString __pbn__description;
		/// <summary>
		/// Arrays are stored as given, so later edits to the caller's array change this message's
		/// contents without any change notification.
		/// </summary>
		private ulong[] __pbn__sim_ids;
		private ulong? __pbn__zone_id;
		private ulong[] __pbn__tradition_ids;
		private bool? __pbn__show_go_to_button;
		private ulong? __pbn__drama_node_guid;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Passing the field by ref lets the library create the storage on first use when
			// createIfMissing is true and keep it in this instance.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The number is the wire tag; changing it makes data encoded under the old number decode
		/// into a different field or none.
		/// </summary>
		[ProtoMember(1)]
		public uint event_type
		{
			get
			{
				return __pbn__event_type.GetValueOrDefault();
			}
			set
			{
				if (__pbn__event_type != value)
				{
					__pbn__event_type = value;
                    OnPropertyChanged("event_type");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention to decide whether to write tag 1; it tests
		/// presence, not the value, so a stored 0 is still written.
		/// </summary>
		public bool ShouldSerializeevent_type()
		{
			return __pbn__event_type.HasValue;
		}

		public void Resetevent_type()
		{
			// Clears presence without calling OnPropertyChanged, so listeners are not told even
			// when the getter's result changes, for example from 7 to 0.
			__pbn__event_type = null;
		}

		[ProtoMember(2)]
		public IconInfo calendar_icon
		{
			get
			{
				return __pbn__calendar_icon;
			}
			set
			{
				if (!object.Equals(__pbn__calendar_icon, value))
				{
					__pbn__calendar_icon = value;
                    OnPropertyChanged("calendar_icon");
				}
			}
		}

		[ProtoMember(3)]
		public ulong start_time
		{
			get
			{
				return __pbn__start_time.GetValueOrDefault();
			}
			set
			{
				// Example: on a new message start_time reads 0 and ShouldSerializestart_time is
				// false; after start_time = 0 it still reads 0 but is true, so tag 3 is written
				// with 0.
				if (__pbn__start_time != value)
				{
					__pbn__start_time = value;
                    OnPropertyChanged("start_time");
				}
			}
		}

		public bool ShouldSerializestart_time()
		{
			return __pbn__start_time.HasValue;
		}

		public void Resetstart_time()
		{
			__pbn__start_time = null;
		}

		[ProtoMember(4)]
		public ulong lot_id
		{
			get
			{
				return __pbn__lot_id.GetValueOrDefault();
			}
			set
			{
				if (__pbn__lot_id != value)
				{
					__pbn__lot_id = value;
                    OnPropertyChanged("lot_id");
				}
			}
		}

		public bool ShouldSerializelot_id()
		{
			return __pbn__lot_id.HasValue;
		}

		public void Resetlot_id()
		{
			__pbn__lot_id = null;
		}

		[ProtoMember(5)]
		public LocalizedString description
		{
			get
			{
				return __pbn__description;
			}
			set
			{
				if (!object.Equals(__pbn__description, value))
				{
					__pbn__description = value;
                    OnPropertyChanged("description");
				}
			}
		}

		[ProtoMember(6)]
		public ulong[] sim_ids
		{
			get
			{
				return __pbn__sim_ids;
			}
			set
			{
				// object.Equals on arrays compares references, so a new array with the same
				// elements still replaces the field and notifies, while changing elements in place
				// does neither.
				if (!object.Equals(__pbn__sim_ids, value))
				{
					__pbn__sim_ids = value;
                    OnPropertyChanged("sim_ids");
				}
			}
		}

		[ProtoMember(7)]
		public ulong zone_id
		{
			get
			{
				return __pbn__zone_id.GetValueOrDefault();
			}
			set
			{
				if (__pbn__zone_id != value)
				{
					__pbn__zone_id = value;
                    OnPropertyChanged("zone_id");
				}
			}
		}

		public bool ShouldSerializezone_id()
		{
			return __pbn__zone_id.HasValue;
		}

		public void Resetzone_id()
		{
			__pbn__zone_id = null;
		}

		[ProtoMember(8)]
		public ulong[] tradition_ids
		{
			get
			{
				return __pbn__tradition_ids;
			}
			set
			{
				if (!object.Equals(__pbn__tradition_ids, value))
				{
					__pbn__tradition_ids = value;
                    OnPropertyChanged("tradition_ids");
				}
			}
		}

		[ProtoMember(9)]
		[DefaultValue(false)]
		public bool show_go_to_button
		{
			get
			{
				return __pbn__show_go_to_button.GetValueOrDefault();
			}
			set
			{
				// Assigning false while the field is unset stores it, so it is written.
				if (__pbn__show_go_to_button != value)
				{
					__pbn__show_go_to_button = value;
                    OnPropertyChanged("show_go_to_button");
				}
			}
		}

		public bool ShouldSerializeshow_go_to_button()
		{
			return __pbn__show_go_to_button.HasValue;
		}

		public void Resetshow_go_to_button()
		{
			__pbn__show_go_to_button = null;
		}

		[ProtoMember(10)]
		public ulong drama_node_guid
		{
			get
			{
				return __pbn__drama_node_guid.GetValueOrDefault();
			}
			set
			{
				if (__pbn__drama_node_guid != value)
				{
					__pbn__drama_node_guid = value;
                    OnPropertyChanged("drama_node_guid");
				}
			}
		}

		public bool ShouldSerializedrama_node_guid()
		{
			return __pbn__drama_node_guid.HasValue;
		}

		public void Resetdrama_node_guid()
		{
			__pbn__drama_node_guid = null;
		}
	}
}
