/*
 * Protobuf-net message that links a household id and optional household name to a nucleus_id and
 * persona_name, plus an optional is_npc flag. The three required members are written even when
 * they hold 0 or an empty value. The two optional members keep nullable backing fields, so unset
 * stays distinct from "" or false. Protobuf-net finds ShouldSerialize and Reset by name;
 * ShouldSerialize reports that state and Reset clears it. Each setter calls the base class's
 * OnPropertyChanged only when the value really changes.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class HouseholdAccountPair : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Keeps fields read under tags this class does not map, so re-serialising the instance writes
	/// them back instead of dropping them.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ulong _nucleus_id;

	private string _persona_name;

	private ulong _household_id;

	private string __pbn__household_name;

	private bool? __pbn__is_npc;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize writes the id as 8 bytes whatever its value, where a varint would need 10 bytes
	/// for values of 2^63 and up.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
	public ulong nucleus_id
	{
		get
		{
			return _nucleus_id;
		}
		set
		{
			if (_nucleus_id != value)
			{
				_nucleus_id = value;
				OnPropertyChanged("nucleus_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public string persona_name
	{
		get
		{
			return _persona_name;
		}
		set
		{
			if (!string.Equals(_persona_name, value, StringComparison.Ordinal))
			{
				_persona_name = value;
				OnPropertyChanged("persona_name");
			}
		}
	}

	[ProtoMember(3, IsRequired = true)]
	public ulong household_id
	{
		get
		{
			return _household_id;
		}
		set
		{
			if (_household_id != value)
			{
				_household_id = value;
				OnPropertyChanged("household_id");
			}
		}
	}

	[ProtoMember(4)]
	[System.ComponentModel.DefaultValue("")]
	public string household_name
	{
		get
		{
			// Unset reads as "", but ShouldSerializehousehold_name still tells null from "", so an
			// assigned "" is written as an empty field.
			return __pbn__household_name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__household_name, value, StringComparison.Ordinal))
			{
				__pbn__household_name = value;
				OnPropertyChanged("household_name");
			}
		}
	}

	public bool ShouldSerializehousehold_name()
	{
		return __pbn__household_name != null;
	}

	public void Resethousehold_name()
	{
		__pbn__household_name = null;
	}

	[ProtoMember(5)]
	public bool is_npc
	{
		get
		{
			// Unset reads as false. Assigning false while unset stores it, so it is written.
			return __pbn__is_npc.GetValueOrDefault();
		}
		set
		{
			if (__pbn__is_npc != value)
			{
				__pbn__is_npc = value;
				OnPropertyChanged("is_npc");
			}
		}
	}

	public bool ShouldSerializeis_npc()
	{
		return __pbn__is_npc.HasValue;
	}

	public void Resetis_npc()
	{
		__pbn__is_npc = null;
	}
}
