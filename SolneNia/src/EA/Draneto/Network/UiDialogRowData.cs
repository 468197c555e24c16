/*
 * Protobuf message for one dialog row, holding one IconInfo per column under tag 1 in a get-only
 * list that starts empty.
 */
using System.Collections.Generic;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class UiDialogRowData : BRADATOProtoBuf, IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        [ProtoMember(1)]
        public List<IconInfo> column_info { get; } = new List<IconInfo>();

        private IExtension __pbn__extensionData;
    }
}
