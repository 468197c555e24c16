using System ;
using System.ComponentModel ;
using  ProtoBuf ;
using SolneNia.Shared ;


namespace EA.Draneto.Network
{
	/// <summary>
	/// Optional fields are held in nullable backing fields so that an unset value can be told apart
	/// from one set to its default. Only fields that have been set are written out.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute()]
	    public class UiValue : 
		BRADATOProtoBuf , 
		global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// This holds unknown fields from incoming data, so they are written back out when the
		/// message is saved again.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension  global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		
		private int? __pbn__raw_int;
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		    public int raw_int
		{
			// When unset, this reads as 0. Setting it to 0 from unset stores it and raises a change
			// event, so it is serialized.
			get => __pbn__raw_int ?? default;
			set { var self = this; if (this.__pbn__raw_int != value) {self.__pbn__raw_int = value;self.OnPropertyChanged(nameof(raw_int)); } }
		}
		///<summary>Returns false if member is unset (has default value)</summary>
		    public bool ShouldSerializeraw_int() => __pbn__raw_int != null;
		///<summary>Resets member to default value. Use for optional members only</summary>
		    public void Resetraw_int() => __pbn__raw_int = default;
		
		private float? __pbn__raw_float;
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		    public float raw_float
		{
			get => __pbn__raw_float ?? default;
			// Float != is used as the test, so assigning NaN always counts as a change and raises
			// the event again each time.
			set { var self = this; if (this.__pbn__raw_float != value) {self.__pbn__raw_float = value;self.OnPropertyChanged(nameof(raw_float)); } }
		}
		///<summary>Returns false if member is unset (has default value)</summary>
		    public bool ShouldSerializeraw_float() => __pbn__raw_float != null;
		///<summary>Resets member to default value. Use for optional members only</summary>
		    public void Resetraw_float() => __pbn__raw_float = default;
		
		private string __pbn__raw_string;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		[DefaultValue("")]
		    public string raw_string
		{
			// An unset string reads as "", but setting "" from unset does not match null under the
			// ordinal compare. It is stored, an event is raised, and ShouldSerializeraw_string
			// then returns true.
			get => __pbn__raw_string ?? "";
			set { if (global::System.String.Equals(__pbn__raw_string, value, global::System.StringComparison.Ordinal)) return; var self = this; {self.__pbn__raw_string = value;self.OnPropertyChanged(nameof(raw_string));}}
		}
		///<summary>Returns false if member is unset (has default value)</summary>
		    public bool ShouldSerializeraw_string() => __pbn__raw_string != null;
		///<summary>Resets member to default value. Use for optional members only</summary>
		    public void Resetraw_string() => __pbn__raw_string = null;
		
		private bool? __pbn__raw_bool;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		    public bool raw_bool
		{
			get => __pbn__raw_bool ?? default;
			set { var self = this; if (this.__pbn__raw_bool != value) {self.__pbn__raw_bool = value;self.OnPropertyChanged(nameof(raw_bool)); } }
		}
		///<summary>Returns false if member is unset (has default value)</summary>
		    public bool ShouldSerializeraw_bool() => __pbn__raw_bool != null;
		///<summary>Resets member to default value. Use for optional members only</summary>
		    public void Resetraw_bool() => __pbn__raw_bool = default;
		
		private ResourceKey __pbn__resource_key;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		    public ResourceKey resource_key
		{
			get => __pbn__resource_key;
			// This has no nullable wrapper or ShouldSerialize method. Its presence depends only on
			// whether the reference is null, and object.Equals decides whether a change is raised.
			set { if (object.Equals(__pbn__resource_key, value)) return; var self = this; {self.__pbn__resource_key = value;self.OnPropertyChanged(nameof(resource_key));}}
		}
	}
}
