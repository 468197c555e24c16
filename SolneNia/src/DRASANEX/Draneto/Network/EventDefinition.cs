/*
 * Carries one event record as a protobuf-net message: id, type, name and description strings, four
 * LocalizedDateAndTimeData timestamps, and two repeated reward lists. Each property setter stores
 * a value only when it differs from the current one, then calls OnPropertyChanged with the
 * property's name. String fields keep null as "absent". Their getters return "", while
 * ShouldSerialize and Reset act on the raw null, so presence and value are tracked separately.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class EventDefinition : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__event_id;

		private LocalizedDateAndTimeData __pbn__start_date;

		private LocalizedDateAndTimeData __pbn__end_date;

		private string __pbn__event_type;

		private string __pbn__name;

		private string __pbn__description;

		private LocalizedDateAndTimeData __pbn__grace_period_end_date;

		private LocalizedDateAndTimeData __pbn__last_revision_time;

		/// <summary>
		/// Wire field numbers come from ProtoMember, not declaration order: these lists are fields
		/// 7 and 8, and the last two timestamps use 9 and 10. The lists are get-only and created
		/// with the object, so they are never null and deserialized items are appended into them.
		/// Adding or removing items raises no change notification.
		/// </summary>
		[ProtoMember(7)]
		public List<RewardPeriod> reward_periods { get; } = new List<RewardPeriod>();

		[ProtoMember(8)]
		public List<EventProgressReward> progress_rewards { get; } = new List<EventProgressReward>();

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		[DefaultValue("")]
		public string event_id
		{
			get
			{
				return __pbn__event_id ?? "";
			}
			set
			{
				EventDefinition eventDefinition = this;
				// Ordinal comparison. Assigning "" to an unset id stores "" because null differs
				// from "", so ShouldSerializeevent_id turns true and an empty id is written.
				// Assigning null to a set id clears it and still raises the event.
				if (!string.Equals(__pbn__event_id, value, StringComparison.Ordinal))
				{
					__pbn__event_id = value;
					eventDefinition.OnPropertyChanged("event_id");
				}
			}
		}

		public bool ShouldSerializeevent_id()
		{
			return __pbn__event_id != null;
		}

		public void Resetevent_id()
		{
			// Clears presence on the field directly, bypassing the setter, so no OnPropertyChanged
			// is raised.
			__pbn__event_id = null;
		}

		[ProtoMember(2)]
		public LocalizedDateAndTimeData start_date
		{
			get
			{
				return __pbn__start_date;
			}
			set
			{
				EventDefinition eventDefinition = this;
				// Compared with object.Equals, so a different instance that the timestamp type
				// reports as equal is not stored and raises nothing. Null here means the
				// sub-message is absent.
				if (!object.Equals((object)__pbn__start_date, (object)value))
				{
					__pbn__start_date = value;
					eventDefinition.OnPropertyChanged("start_date");
				}
			}
		}

		[ProtoMember(3)]
		public LocalizedDateAndTimeData end_date
		{
			get
			{
				return __pbn__end_date;
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!object.Equals((object)__pbn__end_date, (object)value))
				{
					__pbn__end_date = value;
					eventDefinition.OnPropertyChanged("end_date");
				}
			}
		}

		[ProtoMember(4)]
		[DefaultValue("")]
		public string event_type
		{
			get
			{
				return __pbn__event_type ?? "";
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!string.Equals(__pbn__event_type, value, StringComparison.Ordinal))
				{
					__pbn__event_type = value;
					eventDefinition.OnPropertyChanged("event_type");
				}
			}
		}

		public bool ShouldSerializeevent_type()
		{
			return __pbn__event_type != null;
		}

		public void Resetevent_type()
		{
			__pbn__event_type = null;
		}

		[ProtoMember(5)]
		[DefaultValue("")]
		public string name
		{
			get
			{
				return __pbn__name ?? "";
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!string.Equals(__pbn__name, value, StringComparison.Ordinal))
				{
					__pbn__name = value;
					eventDefinition.OnPropertyChanged("name");
				}
			}
		}

		public bool ShouldSerializename()
		{
			return __pbn__name != null;
		}

		public void Resetname()
		{
			__pbn__name = null;
		}

		[ProtoMember(6)]
		[DefaultValue("")]
		public string description
		{
			get
			{
				return __pbn__description ?? "";
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!string.Equals(__pbn__description, value, StringComparison.Ordinal))
				{
					__pbn__description = value;
					eventDefinition.OnPropertyChanged("description");
				}
			}
		}

		public bool ShouldSerializedescription()
		{
			return __pbn__description != null;
		}

		public void Resetdescription()
		{
			__pbn__description = null;
		}

		[ProtoMember(9)]
		public LocalizedDateAndTimeData grace_period_end_date
		{
			get
			{
				return __pbn__grace_period_end_date;
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!object.Equals((object)__pbn__grace_period_end_date, (object)value))
				{
					__pbn__grace_period_end_date = value;
					eventDefinition.OnPropertyChanged("grace_period_end_date");
				}
			}
		}

		[ProtoMember(10)]
		public LocalizedDateAndTimeData last_revision_time
		{
			get
			{
				return __pbn__last_revision_time;
			}
			set
			{
				EventDefinition eventDefinition = this;
				if (!object.Equals((object)__pbn__last_revision_time, (object)value))
				{
					__pbn__last_revision_time = value;
					eventDefinition.OnPropertyChanged("last_revision_time");
				}
			}
		}
	}
}
