/*
 * Protobuf message for a dialog laid out in columns: tag 1 holds the header texts and tag 2 holds
 * the rows.
 */
using System.Collections.Generic;
using SolneNia.Shared;
using ProtoBuf;

namespace EA.Draneto.Network
{
	[ProtoContract]
	public class UiDialogInfoInColumns : BRADATOProtoBuf, IExtensible
    {
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
        }

        /// <summary>
        /// Get-only lists start empty and are never null; protobuf-net adds decoded items to them.
        /// </summary>
        [ProtoMember(1)]
        public List<LocalizedString> column_headers { get; } = new List<LocalizedString>();

        [ProtoMember(2)]
        public List<UiDialogRowData> rows { get; } = new List<UiDialogRowData>();

        private IExtension __pbn__extensionData;
    }
}
