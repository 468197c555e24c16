/*
 * Defines a protobuf-net message carrying clock speed, game speed and three time stamps as
 * required fields, plus an optional super speed flag and serial number. Required fields have plain
 * backing fields and are written on every serialization, zeros included. The two optional ones sit
 * in nullable fields that ShouldSerialize reports and Reset clears. Every setter calls
 * OnPropertyChanged only when the stored value changes.
 */
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class GameTimeCommand : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private uint __pbn__clock_speed;

	/// <summary>
	/// Compared with != in its setter; NaN never equals itself, so assigning NaN raises
	/// OnPropertyChanged every time.
	/// </summary>
	private float __pbn__game_speed;

	private ulong __pbn__server_time;

	private ulong __pbn__sync_game_time;

	private ulong __pbn__monotonic_time;

	private bool? __pbn__super_speed;

	private ulong? __pbn__serial_number;

	/// <summary>
	/// IsRequired makes protobuf-net write clock_speed even at its default 0, so a receiver always
	/// gets an explicit value.
	/// </summary>
	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public uint clock_speed
	{
		get
		{
			return __pbn__clock_speed;
		}
		set
		{
			if (__pbn__clock_speed != value)
			{
				__pbn__clock_speed = value;
				OnPropertyChanged("clock_speed");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public float game_speed
	{
		get
		{
			return __pbn__game_speed;
		}
		set
		{
			if (__pbn__game_speed != value)
			{
				__pbn__game_speed = value;
				OnPropertyChanged("game_speed");
			}
		}
	}

	[ProtoBuf.ProtoMember(3, IsRequired = true)]
	public ulong server_time
	{
		get
		{
			return __pbn__server_time;
		}
		set
		{
			if (__pbn__server_time != value)
			{
				__pbn__server_time = value;
				OnPropertyChanged("server_time");
			}
		}
	}

	[ProtoBuf.ProtoMember(4, IsRequired = true)]
	public ulong sync_game_time
	{
		get
		{
			return __pbn__sync_game_time;
		}
		set
		{
			if (__pbn__sync_game_time != value)
			{
				__pbn__sync_game_time = value;
				OnPropertyChanged("sync_game_time");
			}
		}
	}

	[ProtoBuf.ProtoMember(5, IsRequired = true)]
	public ulong monotonic_time
	{
		get
		{
			return __pbn__monotonic_time;
		}
		set
		{
			if (__pbn__monotonic_time != value)
			{
				__pbn__monotonic_time = value;
				OnPropertyChanged("monotonic_time");
			}
		}
	}

	/// <summary>
	/// DefaultValue(false) matches GetValueOrDefault. Assigning false while unset still stores it,
	/// so the flag is written.
	/// </summary>
	[ProtoBuf.ProtoMember(6)]
	[DefaultValue(false)]
	public bool super_speed
	{
		get
		{
			return __pbn__super_speed.GetValueOrDefault();
		}
		set
		{
			if (__pbn__super_speed != value)
			{
				__pbn__super_speed = value;
				OnPropertyChanged("super_speed");
			}
		}
	}

	public bool ShouldSerializesuper_speed()
	{
		return __pbn__super_speed.HasValue;
	}

	/// <summary>
	/// Clears to unset without raising OnPropertyChanged; the getter then returns false and field 6
	/// is left out.
	/// </summary>
	public void Resetsuper_speed()
	{
		__pbn__super_speed = null;
	}

	[ProtoBuf.ProtoMember(7)]
	public ulong serial_number
	{
		get
		{
			return __pbn__serial_number.GetValueOrDefault();
		}
		set
		{
			if (__pbn__serial_number != value)
			{
				__pbn__serial_number = value;
				OnPropertyChanged("serial_number");
			}
		}
	}

	/// <summary>
	/// A serial of 0 is written once assigned, like any other value.
	/// </summary>
	public bool ShouldSerializeserial_number()
	{
		return __pbn__serial_number.HasValue;
	}

	/// <summary>
	/// Returns to unset, which stops field 7 from being written while the getter reports 0.
	/// </summary>
	public void Resetserial_number()
	{
		__pbn__serial_number = null;
	}

	private ProtoBuf.IExtension GetExtensionObject(bool createIfMissing)
	{
		return ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return GetExtensionObject(createIfMissing);
	}
}
