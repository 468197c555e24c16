/*
 * Holds a timer message that protobuf-net serializes, with its time values, display texts and an
 * update flag. Every setter stores a new value only when it differs from the current one, then
 * calls OnPropertyChanged from BRADATOProtoBuf with the property name. Fields 1, 2, 4, 5 and 6 are
 * marked required, and 3 and 7 are optional.
 */
using System ;
using  ProtoBuf ;
using SolneNia.Shared ;


namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	    public class ObjectTimer : 
		BRADATOProtoBuf , 
		global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Keeps wire fields that match no member. It is filled lazily through IExtensible only
		/// when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension  global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
			
		private ulong __pbn__time;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		    public ulong time
		{
			get => __pbn__time;
			// Compared by value, so assigning the current time again raises no change
			// notification.
			set { var self = this; if (this.time != value) {self.__pbn__time = value;self.OnPropertyChanged(nameof(time)); } }
		}
			
		private LocalizedString __pbn__text;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		    public LocalizedString text
		{
			get => __pbn__text;
			// object.Equals is true when both sides are null, so clearing an already null text
			// raises nothing; otherwise the stored instance's Equals decides.
			set { if (object.Equals(__pbn__text, value)) return; var self = this; {self.__pbn__text = value;self.OnPropertyChanged(nameof(text));}}
		}
			
		private LocalizedString __pbn__object_name;
		/// <summary>
		/// Optional, unlike text and finished_text, so a message may arrive without it and leave it
		/// null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		    public LocalizedString object_name
		{
			get => __pbn__object_name;
			set { if (object.Equals(__pbn__object_name, value)) return; var self = this; {self.__pbn__object_name = value;self.OnPropertyChanged(nameof(object_name));}}
		}
			
		private LocalizedString __pbn__finished_text;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		    public LocalizedString finished_text
		{
			get => __pbn__finished_text;
			set { if (object.Equals(__pbn__finished_text, value)) return; var self = this; {self.__pbn__finished_text = value;self.OnPropertyChanged(nameof(finished_text));}}
		}
			
		private bool __pbn__must_update_timer;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		    public bool must_update_timer
		{
			get => __pbn__must_update_timer;
			set { var self = this; if (this.must_update_timer != value) {self.__pbn__must_update_timer = value;self.OnPropertyChanged(nameof(must_update_timer)); } }
		}
			
		private ulong __pbn__last_updated_time;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		    public ulong last_updated_time
		{
			get => __pbn__last_updated_time;
			set { var self = this; if (this.last_updated_time != value) {self.__pbn__last_updated_time = value;self.OnPropertyChanged(nameof(last_updated_time)); } }
		}
			
		private LocalizedString __pbn__timer_header;
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		    public LocalizedString timer_header
		{
			get => __pbn__timer_header;
			set { if (object.Equals(__pbn__timer_header, value)) return; var self = this; {self.__pbn__timer_header = value;self.OnPropertyChanged(nameof(timer_header));}}
		}
	}
}
