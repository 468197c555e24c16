/*
 * Protobuf-net message pairing an array of 64-bit values, each written as 8 fixed bytes, with a
 * nested LotOwnerInfo message.
 */
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Persistence;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class LotTraitUpdateInfo : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong[] _lot_traits;

	private LotOwnerInfo _lot_owner_info;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong[] lot_traits
	{
		get
		{
			return _lot_traits;
		}
		set
		{
			// Arrays compare by reference: a new array with equal contents still counts as a
			// change, and editing elements in place calls nothing.
			if (!object.Equals(_lot_traits, value))
			{
				_lot_traits = value;
				OnPropertyChanged("lot_traits");
			}
		}
	}

	[ProtoMember(2)]
	public LotOwnerInfo lot_owner_info
	{
		get
		{
			return _lot_owner_info;
		}
		set
		{
			if (!object.Equals(_lot_owner_info, value))
			{
				_lot_owner_info = value;
				OnPropertyChanged("lot_owner_info");
			}
		}
	}
}
