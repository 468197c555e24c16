/*
 * Defines protobuf-net message classes for persisted event data: a name with a list of enum
 * amounts, a club bucks amount, a list of mood data, and an object preference id and type. Each
 * scalar keeps a nullable backing field so an unset field differs from one set to its default.
 * protobuf-net finds the ShouldSerialize* methods by naming convention and writes a field only
 * when it is set, while Reset* returns it to unset. Setters ignore equal values and otherwise
 * raise OnPropertyChanged with the property name.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class EventData_NamedData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private string __pbn__name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Unknown fields read from the wire are held in this per-instance store, created
			// lazily only when createIfMissing is true.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		[DefaultValue("")]
		public string name
		{
			// Unset reads as "", matching DefaultValue, so callers cannot tell unset from empty
			// without ShouldSerializename.
			get	{ return __pbn__name ?? ""; }
			set
			{
				// Ordinal equality makes assigning null while unset a no-op with no notification,
				// but assigning "" while unset stores it.
				if (string.Equals(__pbn__name, value, System.StringComparison.Ordinal)) return;
				__pbn__name = value;
				OnPropertyChanged("name");
			}
		}

		/// <summary>
		/// Tests the backing field rather than the getter, so an assigned "" is written while an
		/// unset name is omitted.
		/// </summary>
		public bool ShouldSerializename()
		{
			return __pbn__name != null;
		}

		public void Resetname()
		{
			// Clears silently; no property-changed notification is raised.
			__pbn__name = null;
		}

		[ProtoMember(2)]
		public List<EventData_EnumToAmount> enums { get; } = new List<EventData_EnumToAmount>();
	}

	[ProtoContract]
	public class EventData_ClubBucksEarned : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__amount;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint amount
		{
			get	{ return __pbn__amount ?? default(uint); }
			set
			{
				// The getter maps unset to 0, but assigning 0 while unset still stores it and
				// raises a notification.
				if (__pbn__amount == value) return;
				__pbn__amount = value;
				OnPropertyChanged("amount");
			}
		}

		public bool ShouldSerializeamount()
		{
			return __pbn__amount != null;
		}

		public void Resetamount()
		{
			// Like Resetname, this raises no notification.
			__pbn__amount = null;
		}
	}

	[ProtoContract]
	public class EventData_Moods : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public List<MoodData> mood_data { get; } = new List<MoodData>();
	}

	[ProtoContract]
	public class GameplayObjectPreference : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__gameplay_object_preference_id;

		private ulong? __pbn__gameplay_object_preference_type;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong gameplay_object_preference_id
		{
			get	{ return __pbn__gameplay_object_preference_id ?? default(ulong); }
			set
			{
				// The check reads the backing field, so assigning 0 to an unset field stores it and
				// it is serialized.
				if (__pbn__gameplay_object_preference_id == value) return;
				__pbn__gameplay_object_preference_id = value;
				OnPropertyChanged("gameplay_object_preference_id");
			}
		}

		public bool ShouldSerializegameplay_object_preference_id()
		{
			return __pbn__gameplay_object_preference_id != null;
		}

		public void Resetgameplay_object_preference_id()
		{
			__pbn__gameplay_object_preference_id = null;
		}

		[ProtoMember(2)]
		public ulong gameplay_object_preference_type
		{
			get	{ return __pbn__gameplay_object_preference_type ?? default(ulong); }
			set
			{
				// Same rule as the id: 0 on an unset field is stored.
				if (__pbn__gameplay_object_preference_type == value) return;
				__pbn__gameplay_object_preference_type = value;
				OnPropertyChanged("gameplay_object_preference_type");
			}
		}

		public bool ShouldSerializegameplay_object_preference_type()
		{
			return __pbn__gameplay_object_preference_type != null;
		}

		public void Resetgameplay_object_preference_type()
		{
			__pbn__gameplay_object_preference_type = null;
		}
	}
}
