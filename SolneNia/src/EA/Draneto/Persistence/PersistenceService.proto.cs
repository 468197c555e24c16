/*
 * Protocol Buffers contracts, mapped through protobuf-net attributes, for a record of finished
 * gigs, the photos attached to each gig and a two-field lookup key. Each scalar sits in a nullable
 * backing field, where null means unset. protobuf-net calls the matching ShouldSerializeX method
 * to decide whether the field is written, and ResetX clears it back to unset. Setters store a
 * value and call OnPropertyChanged only when the value differs from the stored one. The extension
 * object keeps wire fields this contract does not know, so they survive a read and a rewrite.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PhotoPair : BRADATOProtoBuf, IExtensible
{
	/// <summary>
	/// Starts as null and is created by GetExtensionObject only when createIfMissing is true; it
	/// holds unrecognised tags met while reading.
	/// </summary>
	private IExtension __pbn__extensionData;

	private ResourceKey __pbn__before_photo;

	private ResourceKey __pbn__after_photo;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ResourceKey before_photo
	{
		get
		{
			return __pbn__before_photo;
		}
		set
		{
			// object.Equals accepts null on either side, so clearing a key that is already null
			// stores nothing and calls nothing.
			if (!object.Equals(__pbn__before_photo, value))
			{
				__pbn__before_photo = value;
				OnPropertyChanged("before_photo");
			}
		}
	}

	/// <summary>
	/// This class has no ShouldSerialize pair because its members are references; protobuf-net does
	/// not write a null member.
	/// </summary>
	[ProtoMember(2)]
	public ResourceKey after_photo
	{
		get
		{
			return __pbn__after_photo;
		}
		set
		{
			if (!object.Equals(__pbn__after_photo, value))
			{
				__pbn__after_photo = value;
				OnPropertyChanged("after_photo");
			}
		}
	}
}
[ProtoContract]
public class HiLowResPhotoPair : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	/// <summary>
	/// Null and 0 read the same through the getter, but only the backing field tells whether tag 1
	/// will be written.
	/// </summary>
	private ulong? __pbn__hi_res_photo_instance;

	private ResourceKey __pbn__low_res_photo;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong hi_res_photo_instance
	{
		get
		{
			return __pbn__hi_res_photo_instance.GetValueOrDefault();
		}
		set
		{
			// Compares the backing field, not the getter that reads an unset field as 0, so
			// assigning 0 to a never-set field raises an event and stores it; ShouldSerialize then
			// returns true and the 0 is written.
			if (__pbn__hi_res_photo_instance != value)
			{
				__pbn__hi_res_photo_instance = value;
				OnPropertyChanged("hi_res_photo_instance");
			}
		}
	}

	/// <summary>
	/// protobuf-net finds this method by its name pattern, so renaming the property without
	/// renaming this method changes what gets written.
	/// </summary>
	public bool ShouldSerializehi_res_photo_instance()
	{
		return __pbn__hi_res_photo_instance.HasValue;
	}

	/// <summary>
	/// Clears the field straight away without calling OnPropertyChanged, unlike assigning a value.
	/// </summary>
	public void Resethi_res_photo_instance()
	{
		__pbn__hi_res_photo_instance = null;
	}

	[ProtoMember(2)]
	public ResourceKey low_res_photo
	{
		get
		{
			return __pbn__low_res_photo;
		}
		set
		{
			if (!object.Equals(__pbn__low_res_photo, value))
			{
				__pbn__low_res_photo = value;
				OnPropertyChanged("low_res_photo");
			}
		}
	}
}
[ProtoContract]
public class GigHistoryEntry : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__customer_sim_id;

	private ulong? __pbn__client_lot_id;

	private ulong? __pbn__gig_id;

	private ulong? __pbn__career_id;

	private uint? __pbn__gig_result;

	private string __pbn__client_hh_name;

	private uint? __pbn__gig_lot_type;

	private LocalizedString __pbn__project_title;

	private float? __pbn__gig_score;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize writes this id as a fixed 64-bit field rather than a varint, so an id of 1 takes 8
	/// bytes instead of 1. Readers must use the same format.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong customer_sim_id
	{
		get
		{
			return __pbn__customer_sim_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__customer_sim_id != value)
			{
				__pbn__customer_sim_id = value;
				OnPropertyChanged("customer_sim_id");
			}
		}
	}

	public bool ShouldSerializecustomer_sim_id()
	{
		return __pbn__customer_sim_id.HasValue;
	}

	public void Resetcustomer_sim_id()
	{
		__pbn__customer_sim_id = null;
	}

	[ProtoMember(2)]
	public ulong client_lot_id
	{
		get
		{
			return __pbn__client_lot_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__client_lot_id != value)
			{
				__pbn__client_lot_id = value;
				OnPropertyChanged("client_lot_id");
			}
		}
	}

	public bool ShouldSerializeclient_lot_id()
	{
		return __pbn__client_lot_id.HasValue;
	}

	public void Resetclient_lot_id()
	{
		__pbn__client_lot_id = null;
	}

	[ProtoMember(3)]
	public ulong gig_id
	{
		get
		{
			return __pbn__gig_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__gig_id != value)
			{
				__pbn__gig_id = value;
				OnPropertyChanged("gig_id");
			}
		}
	}

	public bool ShouldSerializegig_id()
	{
		return __pbn__gig_id.HasValue;
	}

	public void Resetgig_id()
	{
		__pbn__gig_id = null;
	}

	[ProtoMember(4)]
	public ulong career_id
	{
		get
		{
			return __pbn__career_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__career_id != value)
			{
				__pbn__career_id = value;
				OnPropertyChanged("career_id");
			}
		}
	}

	public bool ShouldSerializecareer_id()
	{
		return __pbn__career_id.HasValue;
	}

	public void Resetcareer_id()
	{
		__pbn__career_id = null;
	}

	[ProtoMember(5)]
	public uint gig_result
	{
		get
		{
			return __pbn__gig_result.GetValueOrDefault();
		}
		set
		{
			if (__pbn__gig_result != value)
			{
				__pbn__gig_result = value;
				OnPropertyChanged("gig_result");
			}
		}
	}

	public bool ShouldSerializegig_result()
	{
		return __pbn__gig_result.HasValue;
	}

	public void Resetgig_result()
	{
		__pbn__gig_result = null;
	}

	/// <summary>
	/// The getter turns null into "", but ShouldSerialize tests the raw field. An explicitly
	/// assigned "" is therefore written, while a never-set name is not. Assigning null over a
	/// stored "" also counts as a change under the ordinal comparison.
	/// </summary>
	[ProtoMember(6)]
	[DefaultValue("")]
	public string client_hh_name
	{
		get
		{
			return __pbn__client_hh_name ?? "";
		}
		set
		{
			if (!string.Equals(__pbn__client_hh_name, value, StringComparison.Ordinal))
			{
				__pbn__client_hh_name = value;
				OnPropertyChanged("client_hh_name");
			}
		}
	}

	public bool ShouldSerializeclient_hh_name()
	{
		return __pbn__client_hh_name != null;
	}

	public void Resetclient_hh_name()
	{
		__pbn__client_hh_name = null;
	}

	/// <summary>
	/// Tags here run 1–6, 9, 10 and 12, with 7, 8, 11 and 13 on the lists below. The numbers, not
	/// the declaration order, fix the wire layout, so renumbering breaks existing data.
	/// </summary>
	[ProtoMember(9)]
	public uint gig_lot_type
	{
		get
		{
			return __pbn__gig_lot_type.GetValueOrDefault();
		}
		set
		{
			if (__pbn__gig_lot_type != value)
			{
				__pbn__gig_lot_type = value;
				OnPropertyChanged("gig_lot_type");
			}
		}
	}

	public bool ShouldSerializegig_lot_type()
	{
		return __pbn__gig_lot_type.HasValue;
	}

	public void Resetgig_lot_type()
	{
		__pbn__gig_lot_type = null;
	}

	/// <summary>
	/// A null title is left out on write, like the references in PhotoPair.
	/// </summary>
	[ProtoMember(10)]
	public LocalizedString project_title
	{
		get
		{
			return __pbn__project_title;
		}
		set
		{
			if (!object.Equals(__pbn__project_title, value))
			{
				__pbn__project_title = value;
				OnPropertyChanged("project_title");
			}
		}
	}

	[ProtoMember(12)]
	public float gig_score
	{
		get
		{
			return __pbn__gig_score.GetValueOrDefault();
		}
		set
		{
			// A float NaN never equals itself, so assigning NaN twice stores it twice and calls
			// OnPropertyChanged both times.
			if (__pbn__gig_score != value)
			{
				__pbn__gig_score = value;
				OnPropertyChanged("gig_score");
			}
		}
	}

	public bool ShouldSerializegig_score()
	{
		return __pbn__gig_score.HasValue;
	}

	public void Resetgig_score()
	{
		__pbn__gig_score = null;
	}

	/// <summary>
	/// Get-only and created eagerly, so these lists are never null. Deserialising appends items to
	/// the existing list rather than replacing it, and changes to the list call no
	/// OnPropertyChanged.
	/// </summary>
	[ProtoMember(7)]
	public List<ResourceKey> after_photos { get; } = new List<ResourceKey>();


	[ProtoMember(8)]
	public List<ResourceKey> before_photos { get; } = new List<ResourceKey>();


	[ProtoMember(11)]
	public List<PhotoPair> selected_pairs { get; } = new List<PhotoPair>();


	[ProtoMember(13)]
	public List<HiLowResPhotoPair> hi_low_res_pairs { get; } = new List<HiLowResPhotoPair>();

}
/// <summary>
/// Uses the same tags and formats as the first two fields of GigHistoryEntry. An entry's bytes read
/// as a key therefore fill these two ids, and the entry's other fields go into the extension data.
/// </summary>
[ProtoContract]
public class GigHistoryKey : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__customer_sim_id;

	private ulong? __pbn__client_lot_id;

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	/// <summary>
	/// FixedSize must stay in step with GigHistoryEntry.customer_sim_id; otherwise the same id is
	/// encoded with different wire types in the two messages.
	/// </summary>
	[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
	public ulong customer_sim_id
	{
		get
		{
			return __pbn__customer_sim_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__customer_sim_id != value)
			{
				__pbn__customer_sim_id = value;
				OnPropertyChanged("customer_sim_id");
			}
		}
	}

	public bool ShouldSerializecustomer_sim_id()
	{
		return __pbn__customer_sim_id.HasValue;
	}

	public void Resetcustomer_sim_id()
	{
		__pbn__customer_sim_id = null;
	}

	[ProtoMember(2)]
	public ulong client_lot_id
	{
		get
		{
			return __pbn__client_lot_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__client_lot_id != value)
			{
				__pbn__client_lot_id = value;
				OnPropertyChanged("client_lot_id");
			}
		}
	}

	public bool ShouldSerializeclient_lot_id()
	{
		return __pbn__client_lot_id.HasValue;
	}

	public void Resetclient_lot_id()
	{
		__pbn__client_lot_id = null;
	}
}
