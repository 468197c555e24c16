/*
 * Protobuf-net message with an optional fixed-width 64-bit key, an optional flag and an array of
 * fixed-width 64-bit values. The two scalars keep nullable backing fields, so unset stays distinct
 * from 0 or false. Protobuf-net finds ShouldSerialize and Reset by name; ShouldSerialize reports
 * that state and Reset clears it. The array has no such pair, and its setter compares by
 * reference.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class SubVenueInfo : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__sub_venue_key;

	private bool? __pbn__sub_venue_eligible;

	private ulong[] _sub_venue_lot_traits;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong sub_venue_key
	{
		get
		{
			// Unset reads as 0. Assigning 0 while unset stores it, so it is in the output.
			return __pbn__sub_venue_key.GetValueOrDefault();
		}
		set
		{
			if (__pbn__sub_venue_key != value)
			{
				__pbn__sub_venue_key = value;
				OnPropertyChanged("sub_venue_key");
			}
		}
	}

	public bool ShouldSerializesub_venue_key()
	{
		return __pbn__sub_venue_key.HasValue;
	}

	/// <summary>
	/// Reset is the only way back to unset, since the setter takes a plain ulong; afterwards the
	/// field is left out and reads as 0.
	/// </summary>
	public void Resetsub_venue_key()
	{
		__pbn__sub_venue_key = null;
	}

	[ProtoMember(2)]
	public bool sub_venue_eligible
	{
		get
		{
			// Unset reads as false. Assigning false while unset marks it present, so an explicit
			// false is written.
			return __pbn__sub_venue_eligible.GetValueOrDefault();
		}
		set
		{
			if (__pbn__sub_venue_eligible != value)
			{
				__pbn__sub_venue_eligible = value;
				OnPropertyChanged("sub_venue_eligible");
			}
		}
	}

	public bool ShouldSerializesub_venue_eligible()
	{
		return __pbn__sub_venue_eligible.HasValue;
	}

	public void Resetsub_venue_eligible()
	{
		__pbn__sub_venue_eligible = null;
	}

	/// <summary>
	/// Each element goes out as 8 fixed bytes, whatever its value.
	/// </summary>
	[ProtoMember(3, DataFormat = DataFormat.FixedSize)]
	public ulong[] sub_venue_lot_traits
	{
		get
		{
			return _sub_venue_lot_traits;
		}
		set
		{
			if (!object.Equals(_sub_venue_lot_traits, value))
			{
				_sub_venue_lot_traits = value;
				OnPropertyChanged("sub_venue_lot_traits");
			}
		}
	}
}
