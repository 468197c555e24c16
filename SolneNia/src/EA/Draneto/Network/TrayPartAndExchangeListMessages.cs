/*
 * Defines protobuf-net message contracts: tray part metadata, a page of exchange results, a typed
 * base URI, and a request for recent exchange items. Most optional scalars sit in a nullable
 * backing field. The public getter turns null into the declared default. The matching
 * ShouldSerialize method lets protobuf-net skip any field still null. Each setter does nothing
 * when the stored value already equals the new one; otherwise it stores the value and calls
 * OnPropertyChanged with the wire name.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class TrayPartMetadata :  global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds wire fields this contract does not declare. The explicit IExtensible method creates it
    /// only when asked with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"body_type")]
    public uint body_type
    {
      get => __pbn__body_type;
      // The backing field is a plain uint, so the field always has a value and is written on every
      // serialize; an unset instance sends 0.
      set { if (__pbn__body_type == value) return; __pbn__body_type = value; OnPropertyChanged("body_type"); }
    }
    private uint __pbn__body_type;
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num_thumbnails")]
    [global::System.ComponentModel.DefaultValue(2u)]
    public uint num_thumbnails
    {
      get => __pbn__num_thumbnails ?? 2u;
      // Comparing against the field, not the getter, means assigning 2 to an unset field stores it,
      // so it is serialized and a change is raised.
      set { if (__pbn__num_thumbnails == value) return; __pbn__num_thumbnails = value; OnPropertyChanged("num_thumbnails"); }
    }
    public bool ShouldSerializenum_thumbnails() => __pbn__num_thumbnails != null;
    /// <summary>
    /// Clears the field without calling OnPropertyChanged, so the getter reports 2 again and the
    /// field is left off the wire.
    /// </summary>
    public void Resetnum_thumbnails() => __pbn__num_thumbnails = null;
    private uint? __pbn__num_thumbnails;
  }

  [global::ProtoBuf.ProtoContract()]
  public class ExchangeListResults :  global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    public ExchangeListResults() {}
    
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    /// <summary>
    /// The list is created once and never replaced, so protobuf-net fills this same instance on
    /// deserialization, and callers change it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeEnvelope> _results = new global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeEnvelope>();
    [global::ProtoBuf.ProtoMember(1, Name=@"results")]
    public global::System.Collections.Generic.List<EA.Draneto.Network.ExchangeEnvelope> results => _results;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nextToken
    {
      get => __pbn__nextToken ?? "";
      // Ordinal comparison against the raw field means assigning "" to an unset token stores it
      // and raises a change. Assigning null to a set token clears it the same way Reset does,
      // except that it also raises a change.
      set { if (global::System.String.Equals(__pbn__nextToken, value, global::System.StringComparison.Ordinal)) return; __pbn__nextToken = value; OnPropertyChanged("nextToken"); }
    }
    public bool ShouldSerializenextToken() => __pbn__nextToken != null;
    public void ResetnextToken() => __pbn__nextToken = null;
    private string __pbn__nextToken;
  }

  [global::ProtoBuf.ProtoContract()]
  public class BaseUri :  global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(BaseUri.BaseUriType.UNKNOWN)]
    public BaseUri.BaseUriType type
    {
      // Any wire value that is absent, and any instance never set, reads as UNKNOWN (0).
      get => __pbn__type ?? BaseUri.BaseUriType.UNKNOWN;
      // Assigning UNKNOWN while the field is unset stores it, so it goes on the wire.
      set { if (__pbn__type == value) return; __pbn__type = value; OnPropertyChanged("type"); }
    }
    public bool ShouldSerializetype() => __pbn__type != null;
    public void Resettype() => __pbn__type = null;
    private BaseUri.BaseUriType? __pbn__type;
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseuri", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string baseuri
    {
      get => __pbn__baseuri ?? "";
      // Assigning null to a set URI clears it and raises a change, so ShouldSerializebaseuri turns
      // false.
      set { if (global::System.String.Equals(__pbn__baseuri, value, global::System.StringComparison.Ordinal)) return; __pbn__baseuri = value; OnPropertyChanged("baseuri"); }
    }
    public bool ShouldSerializebaseuri() => __pbn__baseuri != null;
    public void Resetbaseuri() => __pbn__baseuri = null;
    private string __pbn__baseuri;

    /// <summary>
    /// Each member's number is its wire value. TwosComplement on the type field writes it as a
    /// plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoContract()]
    public enum BaseUriType
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN")]
      UNKNOWN = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LEGACY_CDN")]
      LEGACY_CDN = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_CLOUD_STORAGE")]
      GOOGLE_CLOUD_STORAGE = 2,

    }

  }

  [global::ProtoBuf.ProtoContract()]
  public class ExchangeFetchRecentRequest :  global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] uuid
    {
      get => __pbn__uuid;
      // object.Equals on arrays compares references, so a new array with the same bytes still
      // replaces the field and raises a change. Assigning the same array after changing its
      // contents does not.
      set { if (object.Equals((object) uuid, (object) value)) return; __pbn__uuid = value; OnPropertyChanged("uuid"); }
    }
    public bool ShouldSerializeuuid() => __pbn__uuid != null;
    public void Resetuuid() => __pbn__uuid = null;
    private byte[] __pbn__uuid;
  
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ExchangeItemTypes.EXCHANGE_INVALIDTYPE)]
    public ExchangeItemTypes type
    {
      // An unset type reads as EXCHANGE_INVALIDTYPE, but it is sent only after something has been
      // assigned.
      get => __pbn__type ?? ExchangeItemTypes.EXCHANGE_INVALIDTYPE;
      set { if (__pbn__type == value) return; __pbn__type = value; OnPropertyChanged("type"); }
    }
    public bool ShouldSerializetype() => __pbn__type != null;
    public void Resettype() => __pbn__type = null;
    private ExchangeItemTypes? __pbn__type;
  
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"max_results", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public uint max_results
    {
      // An unset limit reads as 0. Assigning 0 still marks the field as set, so
      // ShouldSerializemax_results turns true and 0 goes on the wire.
      get => __pbn__max_results ?? default(uint);
      set { if (__pbn__max_results == value) return; __pbn__max_results = value; OnPropertyChanged("max_results"); }
    }
    public bool ShouldSerializemax_results() => __pbn__max_results != null;
    /// <summary>
    /// Like the other Reset methods, this one does not call OnPropertyChanged.
    /// </summary>
    public void Resetmax_results() => __pbn__max_results = null;
    private uint? __pbn__max_results;
  }

}
