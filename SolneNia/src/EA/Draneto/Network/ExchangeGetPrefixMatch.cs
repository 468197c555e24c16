using System.Buffers;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
	/*
	prefix 	string 	[optional] The string containing the prefix to search user names for.

	matches 	string[] 	List of matches. Sorted by relevant when performing multiple requests with increasing prefix (aaa, aab, aac, ..). Display in the order given by service.
	*/
	[ProtoContract]
	public class ExchangeGetPrefixMatch : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private string __pbn__prefix;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = false), DefaultValue("")]
		public string prefix
		{
			// Unset reads as "", but the setter compares the raw field. Assigning "" to an unset
			// prefix therefore stores it, marks it present and notifies listeners.
			get { return __pbn__prefix ?? ""; }
			set
			{
				var __pb__this = this;
				if (string.Equals(__pbn__prefix, value, global::System.StringComparison.Ordinal))
				{
					return;
				}
				__pbn__prefix = value;
				__pb__this.OnPropertyChanged("prefix");
			}
		}

		public bool ShouldSerializeprefix() => __pbn__prefix != null;
		/// <summary>
		/// Returns the field to unset without raising a change notification.
		/// </summary>
		public void Resetprefix() => __pbn__prefix = null;

		[ProtoMember(2)] public List<string> matches { get; } = new();
	}
}
