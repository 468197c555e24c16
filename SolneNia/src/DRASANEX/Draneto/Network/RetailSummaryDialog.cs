/*
 * Models a retail summary dialog as a protobuf-net message: a required localized name, an optional
 * subtitle and icon, an optional hours-open count, a list of line items and an optional signed
 * total. Setters call OnPropertyChanged only when the value differs. The two numeric fields keep
 * presence in nullable backing fields, which ShouldSerialize reports and Reset clears.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network;

[ProtoContract]
public class RetailSummaryDialog : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private LocalizedString _name;

	private LocalizedString _subtitle;

	private IconInfo _icon;

	private uint? __pbn__hours_open;

	private int? __pbn__total_amount;

	[ProtoMember(1, IsRequired = true)]
	public LocalizedString name
	{
		get
		{
			return _name;
		}
		set
		{
			// object.Equals handles null on either side, so setting null over a name, or a name
			// over null, counts as a change and notifies.
			if (!object.Equals(_name, value))
			{
				_name = value;
				OnPropertyChanged("name");
			}
		}
	}

	[ProtoMember(2)]
	public LocalizedString subtitle
	{
		get
		{
			return _subtitle;
		}
		set
		{
			if (!object.Equals(_subtitle, value))
			{
				_subtitle = value;
				OnPropertyChanged("subtitle");
			}
		}
	}

	[ProtoMember(3)]
	public IconInfo icon
	{
		get
		{
			return _icon;
		}
		set
		{
			if (!object.Equals(_icon, value))
			{
				_icon = value;
				OnPropertyChanged("icon");
			}
		}
	}

	[ProtoMember(4)]
	public uint hours_open
	{
		get
		{
			return __pbn__hours_open.GetValueOrDefault();
		}
		set
		{
			if (__pbn__hours_open != value)
			{
				__pbn__hours_open = value;
				OnPropertyChanged("hours_open");
			}
		}
	}

	public bool ShouldSerializehours_open()
	{
		return __pbn__hours_open.HasValue;
	}

	public void Resethours_open()
	{
		__pbn__hours_open = null;
	}

	[ProtoMember(5)]
	public List<RetailSummaryLineItem> line_items { get; } = new List<RetailSummaryLineItem>();

	/// <summary>
	/// The total is signed, unlike hours_open, so it can hold a negative total. The getter reports
	/// 0 when the field is unset, and only ShouldSerializetotal_amount tells that apart from an
	/// explicit 0.
	/// </summary>
	[ProtoMember(6)]
	public int total_amount
	{
		get
		{
			return __pbn__total_amount.GetValueOrDefault();
		}
		set
		{
			if (__pbn__total_amount != value)
			{
				__pbn__total_amount = value;
				OnPropertyChanged("total_amount");
			}
		}
	}

	public bool ShouldSerializetotal_amount()
	{
		return __pbn__total_amount.HasValue;
	}

	public void Resettotal_amount()
	{
		__pbn__total_amount = null;
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
