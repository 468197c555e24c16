/*
 * Describes one line of a retail summary as a protobuf-net message: a required localized name, an
 * optional localized item type and an optional signed value. Setters notify only on a real change.
 * The value keeps its presence separately, so an unset value is left off the wire.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network;

[ProtoContract]
public class RetailSummaryLineItem : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private LocalizedString _name;

	private LocalizedString _item_type;

	private int? __pbn__value;

	[ProtoMember(1, IsRequired = true)]
	public LocalizedString name
	{
		get
		{
			return _name;
		}
		set
		{
			if (!object.Equals(_name, value))
			{
				_name = value;
				OnPropertyChanged("name");
			}
		}
	}

	[ProtoMember(2)]
	public LocalizedString item_type
	{
		get
		{
			return _item_type;
		}
		set
		{
			if (!object.Equals(_item_type, value))
			{
				_item_type = value;
				OnPropertyChanged("item_type");
			}
		}
	}

	[ProtoMember(3)]
	public int value
	{
		get
		{
			return __pbn__value.GetValueOrDefault();
		}
		set
		{
			// Compares the backing field, so 0 assigned while unset is stored.
			if (this.__pbn__value != value)
			{
				__pbn__value = value;
				OnPropertyChanged("value");
			}
		}
	}

	public bool ShouldSerializevalue()
	{
		return __pbn__value.HasValue;
	}

	/// <summary>
	/// Clears presence without calling OnPropertyChanged, so the getter drops to 0 and listeners
	/// are not told.
	/// </summary>
	public void Resetvalue()
	{
		__pbn__value = null;
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
