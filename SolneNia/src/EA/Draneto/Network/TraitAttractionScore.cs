/*
 * Pairs a trait id, written as fixed 8 bytes, with a signed score. Both are required, so a default
 * instance still serializes trait 0 with score 0.
 */
using ProtoBuf;
using SolneNia.Shared;
namespace EA.Draneto.Network
{
	[ProtoContract]
	public class TraitAttractionScore : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong _trait_id;

		/// <summary>
		/// Signed int, so scores may be negative; protobuf-net's default int encoding writes
		/// negative values as ten-byte varints.
		/// </summary>
		private int _score;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, DataFormat = DataFormat.FixedSize, IsRequired = true)]
		public ulong trait_id
		{
			get { return _trait_id; }
			set
			{
				if (_trait_id == value)
				{
					return;
				}
				_trait_id = value;
				OnPropertyChanged("trait_id");
			}
		}

		[ProtoMember(2, IsRequired = true)]
		public int score
		{
			get { return _score; }
			set
			{
				if (_score == value)
				{
					return;
				}
				_score = value;
				OnPropertyChanged("score");
			}
		}
	}
}
