/*
 * Bundles a list of SetCareer messages with two optional strings in one protobuf-net message. The
 * string setters follow the same skip-if-equal, store and notify pattern as SetCareer, comparing
 * ordinally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class SetCareers : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		#region Optional
		private string __pbn__custom_name;
		[ProtoMember(2)]
		[DefaultValue("")]
		public string custom_name
		{
			// Null marks absence, so absent and explicit empty read the same here.
			get => __pbn__custom_name ?? "";
			set { if (string.Equals(__pbn__custom_name, value, StringComparison.Ordinal)) { return; } __pbn__custom_name = value; OnPropertyChanged(); }
		}
		/// <summary>
		/// This checks the field rather than the getter, so it returns true once "" has been
		/// assigned.
		/// </summary>
		public bool ShouldSerializecustom_name() => __pbn__custom_name != null;
		public void Resetcustom_name() => __pbn__custom_name = null;

		private string __pbn__custom_description;
		[ProtoMember(3)]
		[DefaultValue("")]
		public string custom_description
		{
			get => __pbn__custom_description ?? "";
			set { if (string.Equals(__pbn__custom_description, value, StringComparison.Ordinal)) { return; } __pbn__custom_description = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializecustom_description() => __pbn__custom_description != null;
		public void Resetcustom_description() => __pbn__custom_description = null;

		#endregion
		#region Repeated
		/// <summary>
		/// Carries tag 1 although it is declared last, and it is created once and filled in place.
		/// </summary>
		private readonly List<SetCareer> __pbn__careers = new();
		[ProtoMember(1)]
		public List<SetCareer> careers => __pbn__careers;
		#endregion
	}
}
