/*
 * Protobuf-serializable record pairing a required numeric identifier with an optional localized
 * name, raising a change notification whenever either property changes value.
 */
using System;
using ProtoBuf;
using SolneNia.Core;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class SituationSpecialObject : BRADATOProtoBuf, IExtensible
	{
		private ulong definitionId;
		private LocalizedString nameValue;
		private IExtension __pbn__extensionData;

		[ProtoMember(1, IsRequired = true)]
		public ulong definition_id
		{
			get
			{
				return definitionId;
			}
			set
			{
				SituationSpecialObject self = this;
				// Assigning the same value raises no notification.
				if (definitionId != value)
				{
					definitionId = value;
					self.OnPropertyChanged("definition_id");
				}
			}
		}

		[ProtoMember(2)]
		public LocalizedString name
		{
			get
			{
				return nameValue;
			}
			set
			{
				SituationSpecialObject self = this;
				// object.Equals accepts null on either side, so a first assignment or clearing the
				// name compares without throwing.
				if (!object.Equals(nameValue, value))
				{
					nameValue = value;
					self.OnPropertyChanged("name");
				}
			}
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Keeps fields unknown to this contract, creating that storage only when asked.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}
}
