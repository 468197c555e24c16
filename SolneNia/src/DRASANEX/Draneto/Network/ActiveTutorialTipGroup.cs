/*
 * Defines a protobuf-net message carrying a tutorial tip group id, an activate or deactivate
 * action, a context type, an optional context id and an optional result flag. Fields 1 to 3 are
 * required and held in plain fields. Fields 4 and 5 are held in nullable fields, so the
 * ShouldSerialize methods can tell an unset value from 0 or false. Each setter calls the inherited
 * OnPropertyChanged with the wire name, and only when the value differs.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class ActiveTutorialTipGroup : BRADATOProtoBuf, IExtensible
	{
		[ProtoContract]
		public enum ActionType
		{
			ACTIVATE = 0,
			DEACTIVATE = 1
		}

		[ProtoContract]
		public enum ContextType
		{
			NONE = 0,
			GENERAL = 1,
			GUIDANCE_TIP = 2
		}

		/// <summary>
		/// Holds fields that protobuf-net reads but this contract does not declare, so they are
		/// written back out when the message is serialized again.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong groupId;

		private ActionType actionType;

		private ContextType contextType;

		private ulong? __pbn__context_id;

		private bool? __pbn__result;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// FixedSize writes the id as a full eight bytes whatever its size, instead of as a varint.
		/// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong group_id
		{
			get
			{
				return groupId;
			}
			set
			{
				ActiveTutorialTipGroup activeTutorialTipGroup = this;
				if (groupId != value)
				{
					groupId = value;
					activeTutorialTipGroup.OnPropertyChanged("group_id");
				}
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public ActionType action_type
		{
			get
			{
				return actionType;
			}
			set
			{
				ActiveTutorialTipGroup activeTutorialTipGroup = this;
				if (actionType != value)
				{
					actionType = value;
					activeTutorialTipGroup.OnPropertyChanged("action_type");
				}
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public ContextType context_type
		{
			get
			{
				return contextType;
			}
			set
			{
				ActiveTutorialTipGroup activeTutorialTipGroup = this;
				if (contextType != value)
				{
					contextType = value;
					activeTutorialTipGroup.OnPropertyChanged("context_type");
				}
			}
		}

		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
		public ulong context_id
		{
			get
			{
				return __pbn__context_id ?? (ulong)0;
			}
			set
			{
				ActiveTutorialTipGroup activeTutorialTipGroup = this;
				// Compares the backing field, so assigning 0 to an unset field stores 0, raises a
				// change and puts the field on the wire.
				if (__pbn__context_id != value)
				{
					__pbn__context_id = value;
					activeTutorialTipGroup.OnPropertyChanged("context_id");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention, so field 4 is written only while the
		/// backing field holds a value.
		/// </summary>
		public bool ShouldSerializecontext_id()
		{
			return __pbn__context_id.HasValue;
		}

		/// <summary>
		/// Clears the field without raising a change, so context_id then reads 0 and is left off
		/// the wire.
		/// </summary>
		public void Resetcontext_id()
		{
			__pbn__context_id = null;
		}

		[ProtoMember(5)]
		public bool result
		{
			get
			{
				return __pbn__result ?? false;
			}
			set
			{
				ActiveTutorialTipGroup activeTutorialTipGroup = this;
				// As with context_id, assigning false to an unset result stores it and raises a
				// change.
				if (__pbn__result != value)
				{
					__pbn__result = value;
					activeTutorialTipGroup.OnPropertyChanged("result");
				}
			}
		}

		public bool ShouldSerializeresult()
		{
			return __pbn__result.HasValue;
		}

		public void Resetresult()
		{
			__pbn__result = null;
		}
	}
}
