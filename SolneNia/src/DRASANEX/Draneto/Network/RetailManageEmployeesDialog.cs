/*
 * Holds the data for a retail employee-management dialog as a protobuf-net message: a fixed-width
 * hiring sim id, two lists of employee rows and two optional slot counts. Each setter stores a
 * value and calls OnPropertyChanged with the property name only when the value differs. The
 * optional counts keep presence in nullable fields, so ShouldSerialize can leave unset ones off
 * the wire.
 */
using DRASANEX.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network;

[ProtoContract]
public class RetailManageEmployeesDialog : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong _hiring_sim_id;

	private uint? __pbn__open_slots;

	private uint? __pbn__locked_slots;

	/// <summary>
	/// FixedSize writes the id as a fixed 8-byte value instead of a varint. Because it is required
	/// and non-nullable, it is always written, even when it is 0.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
	public ulong hiring_sim_id
	{
		get
		{
			return _hiring_sim_id;
		}
		set
		{
			if (_hiring_sim_id != value)
			{
				_hiring_sim_id = value;
				OnPropertyChanged("hiring_sim_id");
			}
		}
	}

	/// <summary>
	/// The list is get-only, so deserialization adds to the existing list. Adding or removing rows
	/// raises no change notification.
	/// </summary>
	[ProtoMember(2)]
	public List<RetailEmployeeRowData> employees { get; } = new List<RetailEmployeeRowData>();

	[ProtoMember(3)]
	public List<RetailEmployeeRowData> available_sims { get; } = new List<RetailEmployeeRowData>();

	[ProtoMember(4)]
	public uint open_slots
	{
		get
		{
			return __pbn__open_slots.GetValueOrDefault();
		}
		set
		{
			if (__pbn__open_slots != value)
			{
				__pbn__open_slots = value;
				OnPropertyChanged("open_slots");
			}
		}
	}

	public bool ShouldSerializeopen_slots()
	{
		return __pbn__open_slots.HasValue;
	}

	public void Resetopen_slots()
	{
		__pbn__open_slots = null;
	}

	[ProtoMember(5)]
	public uint locked_slots
	{
		get
		{
			return __pbn__locked_slots.GetValueOrDefault();
		}
		set
		{
			if (__pbn__locked_slots != value)
			{
				__pbn__locked_slots = value;
				OnPropertyChanged("locked_slots");
			}
		}
	}

	public bool ShouldSerializelocked_slots()
	{
		return __pbn__locked_slots.HasValue;
	}

	public void Resetlocked_slots()
	{
		__pbn__locked_slots = null;
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}
}
