/*
 * Holds a protobuf message with two required 64-bit fields. Each setter raises the inherited
 * OnPropertyChanged only when the value actually changes. The extension object keeps fields
 * unknown to this contract.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class GigObjectInfo : BRADATOProtoBuf, IExtensible
{
	private IExtension __pbn__extensionData;

	private ulong objId;

	private ulong objDef;

	global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
	{
		return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
	}

	[ProtoMember(1, IsRequired = true)]
	public ulong obj_id
	{
		get
		{
			return objId;
		}
		set
		{
			GigObjectInfo gigObjectInfo = this;
			// Assigning the current value again leaves the field alone and raises no notification.
			if (objId != value)
			{
				objId = value;
				gigObjectInfo.OnPropertyChanged("obj_id");
			}
		}
	}

	[ProtoMember(2, IsRequired = true)]
	public ulong obj_def
	{
		get
		{
			return objDef;
		}
		set
		{
			GigObjectInfo gigObjectInfo = this;
			if (objDef != value)
			{
				objDef = value;
				gigObjectInfo.OnPropertyChanged("obj_def");
			}
		}
	}
}
