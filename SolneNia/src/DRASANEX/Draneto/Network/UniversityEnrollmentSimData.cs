/*
 * Defines a protobuf-net message with two optional unsigned 64-bit ids, university as field 1 and
 * major as field 2. Nullable backing fields keep an unset id apart from zero: getters return 0
 * when unset, setters notify through the base class, and ShouldSerialize/Reset methods govern
 * writing.
 */
#pragma warning disable CS0078
using System.ComponentModel;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class UniversityEnrollmentSimData :
    SolneNia.Shared.BRADATOProtoBuf,
    global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__university_id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"university_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong university_id
    {
      get => __pbn__university_id ?? default;
      // The comparison reads the backing field, so assigning 0 to an unset field stores it and
      // raises a notification.
      set { if (__pbn__university_id == value) return; __pbn__university_id = value; OnPropertyChanged("university_id"); }
    }
    /// <summary>
    /// Compares against null, so an explicitly assigned 0 still counts as set and gets written;
    /// only an unset or reset id is skipped.
    /// </summary>
    public bool ShouldSerializeuniversity_id() => __pbn__university_id != default;
    /// <summary>
    /// Clears to unset without raising a change notification.
    /// </summary>
    public void Resetuniversity_id() => __pbn__university_id = default;

    private ulong? __pbn__major_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"major_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(ulong))]
    public ulong major_id
    {
      get => __pbn__major_id ?? default;
      set { if (__pbn__major_id == value) return; __pbn__major_id = value; OnPropertyChanged("major_id"); }
    }
    /// <summary>
    /// Same null test as university_id, so a major id of 0 is written once assigned.
    /// </summary>
    public bool ShouldSerializemajor_id() => __pbn__major_id != default;
    public void Resetmajor_id() => __pbn__major_id = default;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}

#pragma warning restore CS0078
