/*
 * Defines two protobuf-net message contracts whose setters call the inherited OnPropertyChanged
 * only when the stored value actually changes. SimTransferRequest keeps its three 64-bit ids in
 * nullable fields, so "never assigned" stays distinct from 0. Its paired ShouldSerialize and Reset
 * methods let callers test whether a field will be written and return it to unset.
 * PhoneNotificationUpdate stores plain values with no presence tracking.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class SimTransferRequest : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps fields that deserialization did not recognise, so they can be written back out;
    /// GetExtensionObject creates the store only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Null marks the field as unset; any assigned value, 0 included, makes it present.
    /// </summary>
    private ulong? __pbn__source_household_id;
    private ulong? __pbn__target_household_id;
    private ulong? __pbn__active_sim_id;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// FixedSize encodes the id as a fixed 8-byte fixed64 rather than a varint, so every present
    /// value takes the same space.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"source_household_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong source_household_id
    {
      get { return __pbn__source_household_id.GetValueOrDefault(); }
      set
      {
        // The getter reports 0 while unset, but assigning 0 to an unset field stores it: it is
        // serialized and raises a notification.
        if (__pbn__source_household_id == value)
          return;
        __pbn__source_household_id = value;
        OnPropertyChanged("source_household_id");
      }
    }

    /// <summary>
    /// protobuf-net calls this to decide whether to write the field, so only values that were
    /// assigned are sent, including an explicit 0.
    /// </summary>
    public bool ShouldSerializesource_household_id()
    {
      return __pbn__source_household_id.HasValue;
    }

    public void Resetsource_household_id()
    {
      // After this the getter reports 0, the field is omitted from output, and no change
      // notification is raised.
      __pbn__source_household_id = null;
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"target_household_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong target_household_id
    {
      get { return __pbn__target_household_id.GetValueOrDefault(); }
      set
      {
        if (__pbn__target_household_id == value)
          return;
        __pbn__target_household_id = value;
        OnPropertyChanged("target_household_id");
      }
    }

    public bool ShouldSerializetarget_household_id()
    {
      return __pbn__target_household_id.HasValue;
    }

    public void Resettarget_household_id()
    {
      __pbn__target_household_id = null;
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"active_sim_id", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public ulong active_sim_id
    {
      get { return __pbn__active_sim_id.GetValueOrDefault(); }
      set
      {
        if (__pbn__active_sim_id == value)
          return;
        __pbn__active_sim_id = value;
        OnPropertyChanged("active_sim_id");
      }
    }

    public bool ShouldSerializeactive_sim_id()
    {
      return __pbn__active_sim_id.HasValue;
    }

    public void Resetactive_sim_id()
    {
      __pbn__active_sim_id = null;
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class PhoneNotificationUpdate : BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// With no nullable backing, a sim_id of 0 cannot be told apart from one that was never set.
    /// </summary>
    private ulong[] interactionIds;
    private ulong simId;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Without a DataFormat, the elements use the default varint encoding, unlike the fixed64 ids
    /// above.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public ulong[] interaction_ids
    {
      get { return interactionIds; }
      set
      {
        // For arrays, object.Equals compares references. A new array with equal contents still
        // raises a notification, while editing elements in place raises none.
        if (object.Equals(interactionIds, value))
          return;
        interactionIds = value;
        OnPropertyChanged("interaction_ids");
      }
    }

    /// <summary>
    /// IsRequired makes the serializer always write sim_id, even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true)]
    public ulong sim_id
    {
      get { return simId; }
      set
      {
        if (simId == value)
          return;
        simId = value;
        OnPropertyChanged("sim_id");
      }
    }
  }
}
