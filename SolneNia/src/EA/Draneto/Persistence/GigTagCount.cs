/*
 * Pairs a 64-bit tag id with a signed 32-bit count as a protobuf message. It uses the same
 * change-notifying setter pattern as GigObjectInfo and keeps unknown fields in its extension
 * object.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GigTagCount : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong tagId;

	private int tagCount;

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong tag_id
	{
		get
		{
			return tagId;
		}
		set
		{
			GigTagCount gigTagCount = this;
			if (tagId != value)
			{
				tagId = value;
				gigTagCount.OnPropertyChanged("tag_id");
			}
		}
	}

	/// <summary>
	/// Required, so a count of 0 is still written rather than skipped as a default.
	/// </summary>
	[ProtoMember(2, IsRequired = true)]
	public int tag_count
	{
		get
		{
			return tagCount;
		}
		set
		{
			GigTagCount gigTagCount = this;
			if (tagCount != value)
			{
				tagCount = value;
				gigTagCount.OnPropertyChanged("tag_count");
			}
		}
	}
}
