/*
 * Carries one bill entry as a protobuf-net message: an integer amount and two localized strings.
 * Each setter stores the value and raises the base class's change notification only when the value
 * differs. Any unknown fields read from the wire are kept in the extension data, so they are
 * written back out on re-serialization.
 */
using ProtoBuf;
using System.Runtime.CompilerServices;
using SolneNia.Shared;
using System.Text.Json.Serialization;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class BillLineItem : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private int? __pbn__amount;
		private LocalizedString _label;
		private LocalizedString _tooltip;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		/// <summary>
		/// An unset amount reads as 0 and ShouldSerializeamount returns false, so it is not
		/// written. Assigning 0 stores it, because null == 0 is false, and after that it is written
		/// as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1)]
		public int amount
		{
			get => __pbn__amount ?? default;
			set { if (__pbn__amount == value) return; __pbn__amount = value; OnPropertyChanged(); }
		}
		public bool ShouldSerializeamount() => __pbn__amount != null;
		public void Resetamount() => __pbn__amount = null;

		[global::ProtoBuf.ProtoMember(2)]
		public LocalizedString label
		{
			get => _label;
			// The static Equals accepts null on either side, so assigning null over null raises no
			// notification.
			set { if (Equals(_label, value)) return; _label = value; OnPropertyChanged(); }
		}

		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString tooltip
		{
			get => _tooltip;
			set { if (Equals(_tooltip, value)) return; _tooltip = value; OnPropertyChanged(); }
		}

	}
}
