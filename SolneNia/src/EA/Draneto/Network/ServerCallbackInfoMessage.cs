/*
 * Defines a protobuf-net message whose four members each live in a nullable backing field, so a
 * member that was never set reads as its type's default but is left out when written. Each
 * property has a ShouldSerialize and a Reset method that protobuf-net finds by name. The first
 * reports whether the field holds a value, and the second returns it to unset. Setters store a
 * value and call OnPropertyChanged only when it differs from what is stored, while Reset clears
 * the field without any notification.
 */
namespace EA.Draneto.Network
{
	using global::ProtoBuf;
	using global::SolneNia.Shared;

	[ProtoContract]
	public class ServerCallbackInfoMessage : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Holds fields read from the wire that this contract has no member for; Extensible creates
		/// it only when asked with createIfMissing true.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong? __pbn__callback_op;

		private ulong? __pbn__client_reply_proxy_id;

		private ulong? __pbn__transaction_id;

		private ExchangeItemPlatform? __pbn__platform_type;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong callback_op
		{
			get
			{
				return __pbn__callback_op.GetValueOrDefault();
			}
			set
			{
				// The lifted comparison treats an unset field as different from every value.
				// Assigning 0 the first time therefore stores it: null != 0 is true, the field
				// becomes 0, and callback_op is written.
				if (this.__pbn__callback_op != value)
				{
					this.__pbn__callback_op = value;
					this.OnPropertyChanged("callback_op");
				}
			}
		}

		public bool ShouldSerializecallback_op()
		{
			return __pbn__callback_op.HasValue;
		}

		public void Resetcallback_op()
		{
			__pbn__callback_op = null;
		}

		[ProtoMember(2)]
		public ulong client_reply_proxy_id
		{
			get
			{
				return __pbn__client_reply_proxy_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__client_reply_proxy_id != value)
				{
					this.__pbn__client_reply_proxy_id = value;
					this.OnPropertyChanged("client_reply_proxy_id");
				}
			}
		}

		public bool ShouldSerializeclient_reply_proxy_id()
		{
			return __pbn__client_reply_proxy_id.HasValue;
		}

		public void Resetclient_reply_proxy_id()
		{
			__pbn__client_reply_proxy_id = null;
		}

		[ProtoMember(3)]
		public ulong transaction_id
		{
			get
			{
				return __pbn__transaction_id.GetValueOrDefault();
			}
			set
			{
				if (this.__pbn__transaction_id != value)
				{
					this.__pbn__transaction_id = value;
					this.OnPropertyChanged("transaction_id");
				}
			}
		}

		public bool ShouldSerializetransaction_id()
		{
			return __pbn__transaction_id.HasValue;
		}

		public void Resettransaction_id()
		{
			__pbn__transaction_id = null;
		}

		[ProtoMember(4)]
		[System.ComponentModel.DefaultValue(ExchangeItemPlatform.EXCHANGE_PLATFORM_UNKNOWN)]
		public ExchangeItemPlatform platform_type
		{
			get
			{
				return __pbn__platform_type.GetValueOrDefault();
			}
			set
			{
				// Assigning the value that the getter already returns for an unset field stores it,
				// so that value is written.
				if (this.__pbn__platform_type != value)
				{
					this.__pbn__platform_type = value;
					this.OnPropertyChanged("platform_type");
				}
			}
		}

		public bool ShouldSerializeplatform_type()
		{
			return __pbn__platform_type.HasValue;
		}

		public void Resetplatform_type()
		{
			__pbn__platform_type = null;
		}
	}
}
