/*
 * Defines a protobuf-net message with a required ip string and port, an optional zone id and an
 * optional parameter string. The ip and additional_params setters use ordinal comparison, so a
 * change only in letter case counts as a new value and raises OnPropertyChanged. zone_id and
 * additional_params each have an unset state that their ShouldSerialize method reports and their
 * Reset method restores.
 */
using System;
using System.ComponentModel;

namespace EA.Draneto.Network;

[ProtoBuf.ProtoContract]
public class GSI_Open : SolneNia.Shared.BRADATOProtoBuf, ProtoBuf.IExtensible
{
	private ProtoBuf.IExtension __pbn__extensionData;

	private string __pbn__ip;

	private uint __pbn__port;

	private ulong? __pbn__zone_id;

	private string __pbn__additional_params;

	/// <summary>
	/// Required, so protobuf-net writes it on every serialization; unlike additional_params, the
	/// getter returns the stored value as is, null included, instead of replacing it with "".
	/// </summary>
	[ProtoBuf.ProtoMember(1, IsRequired = true)]
	public string ip
	{
		get
		{
			return __pbn__ip;
		}
		set
		{
			if (!string.Equals(__pbn__ip, value, StringComparison.Ordinal))
			{
				__pbn__ip = value;
				OnPropertyChanged("ip");
			}
		}
	}

	[ProtoBuf.ProtoMember(2, IsRequired = true)]
	public uint port
	{
		get
		{
			return __pbn__port;
		}
		set
		{
			if (__pbn__port != value)
			{
				__pbn__port = value;
				OnPropertyChanged("port");
			}
		}
	}

	[ProtoBuf.ProtoMember(3)]
	public ulong zone_id
	{
		get
		{
			return __pbn__zone_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__zone_id != value)
			{
				__pbn__zone_id = value;
				OnPropertyChanged("zone_id");
			}
		}
	}

	/// <summary>
	/// False until zone_id is assigned, so field 3 is left out and the getter reports 0.
	/// </summary>
	public bool ShouldSerializezone_id()
	{
		return __pbn__zone_id.HasValue;
	}

	public void Resetzone_id()
	{
		__pbn__zone_id = null;
	}

	/// <summary>
	/// Null is the unset state and the getter shows it as "". Assigning "" while unset stores it,
	/// so it is then written.
	/// </summary>
	[ProtoBuf.ProtoMember(4)]
	[DefaultValue("")]
	public string additional_params
	{
		get
		{
			return __pbn__additional_params ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__additional_params, value, StringComparison.Ordinal))
			{
				__pbn__additional_params = value;
				OnPropertyChanged("additional_params");
			}
		}
	}

	public bool ShouldSerializeadditional_params()
	{
		return __pbn__additional_params != null;
	}

	public void Resetadditional_params()
	{
		__pbn__additional_params = null;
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
