/*
 * Carries four required fields: a sim id, a LocalizedString sub-message, a keyframe name and a
 * spawn position, none with presence tracking. Setters store the value and call OnPropertyChanged
 * only on change. The name uses ordinal comparison and the sub-message uses object.Equals.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class TriggerUIFlyAway : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong __pbn__sim_id;

		private LocalizedString __pbn__localizedString;

		private string __pbn__keyframeName;

		private uint __pbn__spawn_position;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = true)]
		public ulong sim_id
		{
			get
			{
				return __pbn__sim_id;
			}
			set
			{
				TriggerUIFlyAway triggerUIFlyAway = this;
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					triggerUIFlyAway.OnPropertyChanged("sim_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public LocalizedString localizedString
		{
			get
			{
				return __pbn__localizedString;
			}
			set
			{
				TriggerUIFlyAway triggerUIFlyAway = this;
				if (!object.Equals((object)__pbn__localizedString, (object)value))
				{
					__pbn__localizedString = value;
					triggerUIFlyAway.OnPropertyChanged("localizedString");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public string keyframeName
		{
			get
			{
				// No ?? "" fallback here: the getter returns null until a name is assigned, and
				// assigning null while unset raises nothing.
				return __pbn__keyframeName;
			}
			set
			{
				TriggerUIFlyAway triggerUIFlyAway = this;
				if (!string.Equals(__pbn__keyframeName, value, StringComparison.Ordinal))
				{
					__pbn__keyframeName = value;
					triggerUIFlyAway.OnPropertyChanged("keyframeName");
				}
			}
		}

		[ProtoMember(4, IsRequired = true)]
		public uint spawn_position
		{
			get
			{
				return __pbn__spawn_position;
			}
			set
			{
				TriggerUIFlyAway triggerUIFlyAway = this;
				// A plain uint with no nullable backing, so 0 cannot be told apart from never set;
				// as a required member it is written either way.
				if (__pbn__spawn_position != value)
				{
					__pbn__spawn_position = value;
					triggerUIFlyAway.OnPropertyChanged("spawn_position");
				}
			}
		}
	}
}
