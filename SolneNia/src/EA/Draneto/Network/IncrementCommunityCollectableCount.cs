/*
 * Carries an optional count as protobuf field 1. It is encoded only after assignment, because
 * ShouldSerializecount reports whether the nullable backing field holds a value.
 */
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class IncrementCommunityCollectableCount : SolneNia.Shared.BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint? __pbn__count;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint count
		{
			get
			{
				// Reads 0 both when unset and when set to 0; only ShouldSerializecount tells the
				// two apart.
				return __pbn__count.GetValueOrDefault();
			}
			set
			{
				IncrementCommunityCollectableCount bradaToProtoBuf = this;
				// Setting 0 on a fresh instance stores it, so a zero count is sent.
				if (__pbn__count != value)
				{
					__pbn__count = value;
					bradaToProtoBuf.OnPropertyChanged("count");
				}
			}
		}

		public bool ShouldSerializecount()
		{
			return __pbn__count.HasValue;
		}

		public void Resetcount()
		{
			__pbn__count = null;
		}
	}
}
