/*
 * Lists the items of an object's inventory under a required localized name. The items sit in
 * protobuf-net field 2, a get-only list that is filled in place.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network;

[ProtoContract]
public class ShowObjectInventory : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private LocalizedString _name;

	[ProtoMember(2)]
	public List<InventoryItemData> items { get; } = new List<InventoryItemData>();

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public LocalizedString name
	{
		get
		{
			return _name;
		}
		set
		{
			ShowObjectInventory showObjectInventory = this;
			// Two nulls count as equal here, so assigning null over null raises nothing.
			if (!object.Equals(_name, value))
			{
				_name = value;
				showObjectInventory.OnPropertyChanged("name");
			}
		}
	}
}
