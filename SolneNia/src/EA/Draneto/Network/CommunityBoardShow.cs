/*
 * Describes the contents of a community board screen as a protobuf-net message. It holds a sim and
 * target id, influence points, a provider type number, several localized texts and tooltips, and
 * two lists of civic policies. Scalar fields use nullable backing fields so protobuf-net can tell
 * a set value from an unset one through the ShouldSerialize methods. Localized strings are simply
 * omitted when null. The two policy lists are created once and filled in place. Unknown incoming
 * fields are kept in the extension data.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommunityBoardShow : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;
		private uint? __pbn__influence_points;
		private LocalizedString _title;
		private bool? __pbn__new_policy_allowed;
		private LocalizedString _disabled_tooltip;
		private uint? __pbn__provider_type;
		private LocalizedString _policy_disabled_tooltip;
		private LocalizedString _new_policy_disabled_tooltip;
		private ulong? __pbn__target_id;
		private LocalizedString _schedule_text;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// The setter compares the backing field. Assigning 0 to an unset field therefore stores
		/// it, and ShouldSerialize then includes it. Reset clears presence without raising a change
		/// notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		[global::ProtoBuf.ProtoMember(2)]
		public uint influence_points
		{
			get => __pbn__influence_points ?? default;
			set { if (__pbn__influence_points == value) return; __pbn__influence_points = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeinfluence_points() => __pbn__influence_points != null;
		public void Resetinfluence_points() => __pbn__influence_points = null;

		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString title
		{
			get => _title;
			set { if (Equals(_title, value)) return; _title = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// Tag numbers, not declaration order, identify fields on the wire. Tags 4 and 5 belong to
		/// the two lists declared at the end of the class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, DataFormat = DataFormat.Default)]
		public bool new_policy_allowed
		{
			get => __pbn__new_policy_allowed ?? default;
			set { if (__pbn__new_policy_allowed == value) return; __pbn__new_policy_allowed = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializenew_policy_allowed() => __pbn__new_policy_allowed != null;
		public void Resetnew_policy_allowed() => __pbn__new_policy_allowed = null;

		[global::ProtoBuf.ProtoMember(7)]
		public LocalizedString disabled_tooltip
		{
			get => _disabled_tooltip;
			set { if (Equals(_disabled_tooltip, value)) return; _disabled_tooltip = value; OnPropertyChanged(); }
		}

		[global::ProtoBuf.ProtoMember(8)]
		public uint provider_type
		{
			get => __pbn__provider_type ?? default;
			set { if (__pbn__provider_type == value) return; __pbn__provider_type = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeprovider_type() => __pbn__provider_type != null;
		public void Resetprovider_type() => __pbn__provider_type = null;

		[global::ProtoBuf.ProtoMember(9)]
		public LocalizedString policy_disabled_tooltip
		{
			get => _policy_disabled_tooltip;
			set { if (Equals(_policy_disabled_tooltip, value)) return; _policy_disabled_tooltip = value; OnPropertyChanged(); }
		}

		[global::ProtoBuf.ProtoMember(10)]
		public LocalizedString new_policy_disabled_tooltip
		{
			get => _new_policy_disabled_tooltip;
			set { if (Equals(_new_policy_disabled_tooltip, value)) return; _new_policy_disabled_tooltip = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// target_id is a separate field from sim_id and follows the same presence rules.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11)]
		public ulong target_id
		{
			get => __pbn__target_id ?? default;
			set { if (__pbn__target_id == value) return; __pbn__target_id = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializetarget_id() => __pbn__target_id != null;
		public void Resettarget_id() => __pbn__target_id = null;

		[global::ProtoBuf.ProtoMember(12)]
		public LocalizedString schedule_text
		{
			get => _schedule_text;
			set { if (Equals(_schedule_text, value)) return; _schedule_text = value; OnPropertyChanged(); }
		}

		/// <summary>
		/// The enacted and balloted lists are independent, so nothing here stops the same policy
		/// from appearing in both. Being get-only, they can be cleared or filled but never
		/// replaced, and changes to them raise no notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<EA.Draneto.Network.CivicPolicy> enacted_policies { get; } = new List<EA.Draneto.Network.CivicPolicy>();

		[global::ProtoBuf.ProtoMember(5)]
		public List<EA.Draneto.Network.CivicPolicy> balloted_policies { get; } = new List<EA.Draneto.Network.CivicPolicy>();

	}
}
