/*
 * Carries a request about adding civic policies as a protobuf-net message. It holds a sim id, an
 * array of policy ids, a flag for whether a new policy is allowed, and a list of policy messages.
 * Scalar fields track presence through nullable backing fields. The collections carry no presence
 * flags.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class CommunityBoardAddPolicy : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ulong? __pbn__sim_id;
		private ulong[] _policy_ids;
		private bool? __pbn__new_policy_allowed;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMember(1)]
		public ulong sim_id
		{
			get => __pbn__sim_id ?? default;
			set { if (__pbn__sim_id == value) return; __pbn__sim_id = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;

		[global::ProtoBuf.ProtoMember(2)]
		public ulong[] policy_ids
		{
			get => _policy_ids;
			set { if (Equals(_policy_ids, value)) return; _policy_ids = value; OnPropertyChanged(); }
		}

		[global::ProtoBuf.ProtoMember(3, DataFormat = DataFormat.Default)]
		public bool new_policy_allowed
		{
			get => __pbn__new_policy_allowed ?? default;
			set { if (__pbn__new_policy_allowed == value) return; __pbn__new_policy_allowed = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializenew_policy_allowed() => __pbn__new_policy_allowed != null;
		public void Resetnew_policy_allowed() => __pbn__new_policy_allowed = null;

		/// <summary>
		/// The list is read-only and starts empty, so deserialization appends to it. Adding or
		/// removing items raises no property change.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<EA.Draneto.Network.CivicPolicy> policies { get; } = new List<EA.Draneto.Network.CivicPolicy>();

	}
}
