/*
 * A protobuf-net message with two optional 64-bit identifiers and two arrays of 64-bit values,
 * tagged 1 to 4. The identifiers keep nullable backing fields, so an unset one reads as 0 but is
 * not written; each setter skips an equal value and otherwise stores it and calls
 * OnPropertyChanged.
 */
using System;
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class PreferencesUpdate : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Keeps wire fields with unknown tags so they survive a round trip; GetExtensionObject creates
    /// it on demand when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    private ulong? __pbn__career_uid;
    [global::ProtoBuf.ProtoMember(1)]
    public ulong career_uid
    {
      get => __pbn__career_uid ?? default(ulong);
      // The comparison reads the backing field, so on an unset field assigning 0 stores it and
      // marks it for serialization.
      set { var __pb__this = this; if (__pbn__career_uid == value) return; __pbn__career_uid = value; __pb__this.OnPropertyChanged(nameof(career_uid)); }
    }
    /// <summary>
    /// protobuf-net uses this by naming convention to decide whether tag 1 is written; after
    /// Resetcareer_uid it returns false.
    /// </summary>
    public bool ShouldSerializecareer_uid() => __pbn__career_uid != null;
    public void Resetcareer_uid() => __pbn__career_uid = null;

    private ulong? __pbn__revealed_preference_id;
    [global::ProtoBuf.ProtoMember(2)]
    public ulong revealed_preference_id
    {
      get => __pbn__revealed_preference_id ?? default(ulong);
      set { var __pb__this = this; if (__pbn__revealed_preference_id == value) return; __pbn__revealed_preference_id = value; __pb__this.OnPropertyChanged(nameof(revealed_preference_id)); }
    }
    public bool ShouldSerializerevealed_preference_id() => __pbn__revealed_preference_id != null;
    public void Resetrevealed_preference_id() => __pbn__revealed_preference_id = null;

    private ulong[] __pbn__client_preferences;
    [global::ProtoBuf.ProtoMember(3)]
    public ulong[] client_preferences
    {
      get => __pbn__client_preferences;
      // object.Equals compares arrays by reference, so a new array with equal contents still
      // notifies, while editing elements in place never does.
      set { var __pb__this = this; if (object.Equals(__pbn__client_preferences, value)) return; __pbn__client_preferences = value; __pb__this.OnPropertyChanged(nameof(client_preferences)); }
    }

    private ulong[] __pbn__known_client_preferences;
    [global::ProtoBuf.ProtoMember(4)]
    public ulong[] known_client_preferences
    {
      get => __pbn__known_client_preferences;
      set { var __pb__this = this; if (object.Equals(__pbn__known_client_preferences, value)) return; __pbn__known_client_preferences = value; __pb__this.OnPropertyChanged(nameof(known_client_preferences)); }
    }
  }
}
