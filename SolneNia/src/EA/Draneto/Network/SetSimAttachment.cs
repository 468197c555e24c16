/*
 * Describes an attachment request: a required 64-bit id, an optional action that defaults to
 * ATTACH, and an optional fixed-width second id. The optional members keep nullable backing fields
 * with ShouldSerialize/Reset pairs, so protobuf-net writes them only after a caller assigns them,
 * even when the assigned value equals the default.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.ComponentModel;

namespace EA.Draneto.Network
{
    [ProtoContract()]
    public class SetSimAttachment: SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong _attachment_id;
		private SetSimAttachment.AttachOption? _attach_option;
		private ulong? _infant_id;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[ProtoMember(1, IsRequired = true)]
        public ulong attachment_id
		{
			get => _attachment_id;
            set
			{
                if (_attachment_id == value) return;
                _attachment_id = value;
                OnPropertyChanged();
            }
		}

		[global::ProtoBuf.ProtoMember(2)]
		[global::System.ComponentModel.DefaultValue(SetSimAttachment.AttachOption.ATTACH)]
		public SetSimAttachment.AttachOption attach_option
		{
			// An unset option reads as ATTACH. For example, a fresh message reports ATTACH yet
			// omits field 2, while assigning ATTACH stores it, and field 2 is then written.
			get => _attach_option ?? SetSimAttachment.AttachOption.ATTACH;
            set
			{
                if (_attach_option == value) return;
                _attach_option = value;
                OnPropertyChanged();
            }
		}
		public bool ShouldSerializeattach_option() => _attach_option != null;
		public void Resetattach_option() => _attach_option = null;


		/// <summary>
		/// FixedSize encodes the id as fixed64, always eight bytes on the wire instead of a varint.
		/// </summary>
		[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
        public ulong infant_id
		{
			get => _infant_id ?? default;
            set
			{
                if (_infant_id == value) return;
                _infant_id = value;
                OnPropertyChanged();
            }
		}
		public bool ShouldSerializeinfant_id() => _infant_id != null;
		public void Resetinfant_id() => _infant_id = null;

		[ProtoContract()]
		public enum AttachOption
		{
			ATTACH = 0,
			DETACH = 1,
			PREBUILD = 2,
		}
	}
}
