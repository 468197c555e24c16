/*
 * Carries a batch of situation values as a protobuf-net message keyed by a required session id.
 * The values sit in separate arrays (resource ids, categories, mtx_id, medals, flags) and lists
 * (names, tooltips, icons, lock reasons). Array properties are replaced whole and notify through
 * OnPropertyChanged when the reference changes. List properties are get-only and changed in place
 * without notification. Nothing here checks that the arrays and lists have matching lengths.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class SituationIDBatch : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		/// <summary>
		/// Required, so a session id of 0 is written rather than omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true)]
		public uint situation_session_id
		{
			get => __pbn__situation_session_id;
			set
			{
				if (__pbn__situation_session_id != value)
				{
					__pbn__situation_session_id = value;
					this.OnPropertyChanged("situation_session_id");
				}
			}
		}
		private uint __pbn__situation_session_id;
		
		/// <summary>
		/// Declared before field 2 but tagged 3. The wire tag comes from the ProtoMember number, so
		/// reordering declarations does not change the format.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> situation_name { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();
		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] situation_resource_id
		{
			get => __pbn__situation_resource_id;
			set
			{
				if (!global::System.Object.Equals(__pbn__situation_resource_id, value))
				{
					__pbn__situation_resource_id = value;
					this.OnPropertyChanged("situation_resource_id");
				}
			}
		}
		private ulong[] __pbn__situation_resource_id;
		
		[global::ProtoBuf.ProtoMember(4)]
		public uint[] category_id
		{
			get => __pbn__category_id;
			set
			{
				if (!global::System.Object.Equals(__pbn__category_id, value))
				{
					__pbn__category_id = value;
					this.OnPropertyChanged("category_id");
				}
			}
		}
		private uint[] __pbn__category_id;
		
		/// <summary>
		/// FixedSize encodes each value as 8 bytes (fixed64) instead of a varint. The value 1 then
		/// costs 8 bytes instead of 1, while values at or above 2^56 cost 8 instead of 9 or 10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong[] mtx_id
		{
			get => __pbn__mtx_id;
			set
			{
				if (!global::System.Object.Equals(__pbn__mtx_id, value))
				{
					__pbn__mtx_id = value;
					this.OnPropertyChanged("mtx_id");
				}
			}
		}
		private ulong[] __pbn__mtx_id;
		
		/// <summary>
		/// A plain int is encoded as a two's-complement varint, so a negative element such as -1
		/// takes 10 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public int[] highest_medal_earned
		{
			get => __pbn__highest_medal_earned;
			set
			{
				if (!global::System.Object.Equals(__pbn__highest_medal_earned, value))
				{
					__pbn__highest_medal_earned = value;
					this.OnPropertyChanged("highest_medal_earned");
				}
			}
		}
		private int[] __pbn__highest_medal_earned;
		
		[global::ProtoBuf.ProtoMember(7)]
		public bool scoring_enabled
		{
			// Reads false while unset; only ShouldSerializescoring_enabled distinguishes unset
			// from a stored false.
			get => __pbn__scoring_enabled ?? default;
			set
			{
				// The setter compares the backing field, so assigning false to an unset field
				// stores it and it is written.
				if (__pbn__scoring_enabled != value)
				{
					__pbn__scoring_enabled = value;
					this.OnPropertyChanged("scoring_enabled");
				}
			}
		}
		public bool ShouldSerializescoring_enabled() => __pbn__scoring_enabled != null;
		/// <summary>
		/// Clears back to unset so field 7 is skipped again, without calling OnPropertyChanged.
		/// </summary>
		public void Resetscoring_enabled() => __pbn__scoring_enabled = null;
		private bool? __pbn__scoring_enabled;
		
		[global::ProtoBuf.ProtoMember(8)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> tooltip { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();
		[global::ProtoBuf.ProtoMember(9)]
		public bool[] allow_user_facing_goals
		{
			get => __pbn__allow_user_facing_goals;
			set
			{
				if (!global::System.Object.Equals(__pbn__allow_user_facing_goals, value))
				{
					__pbn__allow_user_facing_goals = value;
					this.OnPropertyChanged("allow_user_facing_goals");
				}
			}
		}
		private bool[] __pbn__allow_user_facing_goals;
		
		/// <summary>
		/// Never null; protobuf-net adds items in place during deserialization, and no notification
		/// is raised for them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.ResourceKey> medal_icon_override { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.ResourceKey>();
		[global::ProtoBuf.ProtoMember(11)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString> scoring_lock_reason { get; } = new global::System.Collections.Generic.List<EA.Draneto.Network.LocalizedString>();
		/// <summary>
		/// Null until assigned. A replacement array with the same contents still raises
		/// OnPropertyChanged, because Object.Equals compares array references.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12)]
		public bool[] new_entry
		{
			get => __pbn__new_entry;
			set
			{
				if (!global::System.Object.Equals(__pbn__new_entry, value))
				{
					__pbn__new_entry = value;
					this.OnPropertyChanged("new_entry");
				}
			}
		}
		private bool[] __pbn__new_entry;
	}
}
