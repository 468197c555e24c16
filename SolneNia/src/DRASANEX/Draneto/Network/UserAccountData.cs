/*
 * Carries an optional account id, a required numeric data_type and an optional raw byte payload.
 * The id uses a nullable backing field and the payload uses null, each with ShouldSerialize and
 * Reset methods for presence. data_type is written even when it is 0.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class UserAccountData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__nucleusId;

		private uint __pbn__data_type;

		private byte[] __pbn__data;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Optional despite the non-nullable type. 0 is returned when absent, and assigning 0 while
		/// unset stores it.
		/// </summary>
		[ProtoMember(1, IsRequired = false)]
		public ulong nucleusId
		{
			get
			{
				return __pbn__nucleusId ?? 0;
			}
			set
			{
				UserAccountData userAccountData = this;
				if (__pbn__nucleusId != value)
				{
					__pbn__nucleusId = value;
					userAccountData.OnPropertyChanged("nucleusId");
				}
			}
		}

		public bool ShouldSerializenucleusId()
		{
			return __pbn__nucleusId.HasValue;
		}

		public void ResetnucleusId()
		{
			__pbn__nucleusId = null;
		}

		[ProtoMember(2, IsRequired = true)]
		public uint data_type
		{
			get
			{
				return __pbn__data_type;
			}
			set
			{
				UserAccountData userAccountData = this;
				if (__pbn__data_type != value)
				{
					__pbn__data_type = value;
					userAccountData.OnPropertyChanged("data_type");
				}
			}
		}

		[ProtoMember(3, IsRequired = false)]
		public byte[] data
		{
			get
			{
				return __pbn__data;
			}
			set
			{
				UserAccountData userAccountData = this;
				// Arrays compare by reference, so a new array with identical bytes still notifies.
				// An empty array is non-null, so ShouldSerializedata returns true and a
				// zero-length field is written.
				if (!object.Equals((object)__pbn__data, (object)value))
				{
					__pbn__data = value;
					userAccountData.OnPropertyChanged("data");
				}
			}
		}

		public bool ShouldSerializedata()
		{
			return __pbn__data != null;
		}

		public void Resetdata()
		{
			// Clears the payload without notification; data reads null afterwards.
			__pbn__data = null;
		}
	}
}
