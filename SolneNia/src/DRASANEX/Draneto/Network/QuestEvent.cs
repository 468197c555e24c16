/*
 * Describes quest state for one live event: a required 64-bit event id, three ulong id arrays and
 * an optional event_ending flag. Setters store the value and notify only on change. live_event_id
 * is required, so it is written even when it is 0.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class QuestEvent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__live_event_id;

		/// <summary>
		/// The three arrays default to null, not empty. Their setters use object.Equals, which
		/// compares array references. A new array with the same contents therefore raises
		/// OnPropertyChanged, while editing elements of the stored array in place raises nothing.
		/// </summary>
		private ulong[] __pbn__active_pivmos;

		private ulong[] __pbn__cancelable_ids;

		private ulong[] __pbn__completed_ids;

		private bool? __pbn__event_ending;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong live_event_id
		{
			get
			{
				return __pbn__live_event_id;
			}
			set
			{
				QuestEvent questEvent = this;
				if (__pbn__live_event_id != value)
				{
					__pbn__live_event_id = value;
					questEvent.OnPropertyChanged("live_event_id");
				}
			}
		}

		[ProtoMember(2)]
		public ulong[] active_pivmos
		{
			get
			{
				return __pbn__active_pivmos;
			}
			set
			{
				QuestEvent questEvent = this;
				if (!object.Equals((object)__pbn__active_pivmos, (object)value))
				{
					__pbn__active_pivmos = value;
					questEvent.OnPropertyChanged("active_pivmos");
				}
			}
		}

		[ProtoMember(3)]
		public ulong[] cancelable_ids
		{
			get
			{
				return __pbn__cancelable_ids;
			}
			set
			{
				QuestEvent questEvent = this;
				if (!object.Equals((object)__pbn__cancelable_ids, (object)value))
				{
					__pbn__cancelable_ids = value;
					questEvent.OnPropertyChanged("cancelable_ids");
				}
			}
		}

		[ProtoMember(4)]
		public ulong[] completed_ids
		{
			get
			{
				return __pbn__completed_ids;
			}
			set
			{
				QuestEvent questEvent = this;
				if (!object.Equals((object)__pbn__completed_ids, (object)value))
				{
					__pbn__completed_ids = value;
					questEvent.OnPropertyChanged("completed_ids");
				}
			}
		}

		/// <summary>
		/// Absent reads as false; any explicit assignment, false included, marks the field present.
		/// </summary>
		[ProtoMember(5)]
		public bool event_ending
		{
			get
			{
				return __pbn__event_ending ?? false;
			}
			set
			{
				QuestEvent questEvent = this;
				if (__pbn__event_ending != value)
				{
					__pbn__event_ending = value;
					questEvent.OnPropertyChanged("event_ending");
				}
			}
		}

		public bool ShouldSerializeevent_ending()
		{
			return __pbn__event_ending.HasValue;
		}

		public void Resetevent_ending()
		{
			// Returns the flag to absent without raising OnPropertyChanged; event_ending then
			// reads false and is not written.
			__pbn__event_ending = null;
		}
	}
}
