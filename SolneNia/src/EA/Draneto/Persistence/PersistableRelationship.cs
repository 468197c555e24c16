/*
 * Stores one relationship record as a protobuf-net message with scalar fields that track set and
 * unset, an id array, three get-only lists and a nested knowledge object. Its Extensions class
 * reads and writes the whole record as extension field 21004 of a PersistableData message. The
 * tracker message holds many of these records in a list.
 */
using System.Collections.Generic;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class PersistableRelationship : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong? __pbn__target_id;

	private float? __pbn__value;

	private ulong[] bitsValue;

	private SimKnowledge knowledgeValue;

	private ulong? __pbn__last_update_time;

	public static class Extensions
	{
		/// <summary>
		/// Returns null for a null container. Otherwise protobuf-net reads field 21004 of obj and
		/// builds the record from it.
		/// </summary>
		public static PersistableRelationship Getpersistable_data(PersistenceMaster.PersistableData obj)
		{
			if (obj == null)
			{
				return null;
			}
			return Extensible.GetValue<PersistableRelationship>(obj, 21004);
		}

		/// <summary>
		/// Appends rather than replaces: each call adds another field-21004 occurrence to obj's
		/// extension data.
		/// </summary>
		public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableRelationship value)
		{
			Extensible.AppendValue<PersistableRelationship>(obj, 21004, value);
		}
	}

	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1)]
	public ulong target_id
	{
		get
		{
			return __pbn__target_id.GetValueOrDefault();
		}
		set
		{
			if (__pbn__target_id != value)
			{
				__pbn__target_id = value;
				OnPropertyChanged("target_id");
			}
		}
	}

	public bool ShouldSerializetarget_id()
	{
		return __pbn__target_id != null;
	}

	public void Resettarget_id()
	{
		__pbn__target_id = default(ulong?);
	}

	[ProtoMember(2)]
	public float value
	{
		get
		{
			return __pbn__value.GetValueOrDefault();
		}
		set
		{
			// NaN never equals itself under !=, so assigning NaN always marks the field set and
			// raises a change. Assigning 0 or -0 to an unset field stores it.
			if (this.__pbn__value != value)
			{
				__pbn__value = value;
				OnPropertyChanged("value");
			}
		}
	}

	public bool ShouldSerializevalue()
	{
		return __pbn__value != null;
	}

	public void Resetvalue()
	{
		__pbn__value = default(float?);
	}

	[ProtoMember(3)]
	public ulong[] bits
	{
		get
		{
			return bitsValue;
		}
		set
		{
			if (bitsValue != value)
			{
				bitsValue = value;
				OnPropertyChanged("bits");
			}
		}
	}

	/// <summary>
	/// Get-only and created with the instance, so it is never null. protobuf-net fills it by adding
	/// items, and adding or removing items raises no change.
	/// </summary>
	[ProtoMember(4)]
	public List<Timeout> timeouts
	{
		get;
	} = new List<Timeout>();

	[ProtoMember(5)]
	public List<PersistableRelationshipTrack> tracks
	{
		get;
	} = new List<PersistableRelationshipTrack>();

	[ProtoMember(6)]
	public SimKnowledge knowledge
	{
		get
		{
			return knowledgeValue;
		}
		// object.Equals accepts null on either side and uses SimKnowledge's own Equals, so
		// assigning an equal object raises no change.
		set
		{
			if (!object.Equals(knowledgeValue, value))
			{
				knowledgeValue = value;
				OnPropertyChanged("knowledge");
			}
		}
	}

	/// <summary>
	/// Tag 8 is declared before tag 7. protobuf-net identifies members by tag number, so their
	/// order in the class does not affect the wire.
	/// </summary>
	[ProtoMember(8)]
	public ulong last_update_time
	{
		get
		{
			return __pbn__last_update_time.GetValueOrDefault();
		}
		set
		{
			if (__pbn__last_update_time != value)
			{
				__pbn__last_update_time = value;
				OnPropertyChanged("last_update_time");
			}
		}
	}

	public bool ShouldSerializelast_update_time()
	{
		return __pbn__last_update_time != null;
	}

	public void Resetlast_update_time()
	{
		__pbn__last_update_time = default(ulong?);
	}

	[ProtoMember(7)]
	public List<BitAddedBuffList> bit_added_buffs
	{
		get;
	} = new List<BitAddedBuffList>();
}
