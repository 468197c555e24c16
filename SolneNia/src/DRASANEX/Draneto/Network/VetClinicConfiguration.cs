/*
 * A protobuf message that holds a repeated list of CareerOutfit entries, plus a two-value outfit
 * type enum.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class VetClinicConfiguration : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		/// <summary>
		/// The list is created once and is readonly with only a getter, so protobuf-net fills this
		/// same list when reading. Callers add or remove entries on it directly, and those edits
		/// raise no OnPropertyChanged notice.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::DRASANEX.Draneto.Network.CareerOutfit> __pbn__outfits = new global::System.Collections.Generic.List<global::DRASANEX.Draneto.Network.CareerOutfit>();

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		[ProtoContract]
		public enum VetClinicOutfitType
		{
			MALE_EMPLOYEE,
			FEMALE_EMPLOYEE
		}

		[ProtoMember(1)]
		public global::System.Collections.Generic.List<global::DRASANEX.Draneto.Network.CareerOutfit> outfits
		{
			get
			{
				return this.__pbn__outfits;
			}
		}
	}
}
