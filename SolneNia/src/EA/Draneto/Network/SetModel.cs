/*
 * Carries a resource key as a required nested message at tag 1 and an optional unsigned variant_id
 * at tag 2. The nullable backing field of variant_id tracks whether it is present.
 * ShouldSerializevariant_id writes tag 2 only when a value was set, and Resetvariant_id returns it
 * to unset without raising a change notification.
 */
namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContractAttribute()]
	public class SetModel : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private ResourceKey _key;
		private uint? __pbn__variant_id;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public ResourceKey key
		{
			get
			{
				return this._key;
			}

			set
			{
				// The same instance, or both null, skips the update; otherwise ResourceKey's
				// Equals decides.
				if (object.Equals(this._key, value))
				{
					return;
				}

				this._key = value;
				this.OnPropertyChanged("key");
				;
			}
		}

		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public uint variant_id
		{
			get
			{
				return __pbn__variant_id ?? default;
			}

			set
			{
				// Comparing the backing field means assigning 0 to an unset variant_id stores it.
				if (this.__pbn__variant_id == value)
				{
					return;
				}

				__pbn__variant_id = value;
				this.OnPropertyChanged("variant_id");
				;
			}
		}

		public bool ShouldSerializevariant_id() => __pbn__variant_id != null;
		public void Resetvariant_id() => __pbn__variant_id = null;
	}
}
