/*
 * A protobuf message that pairs a required unsigned index with an optional mannequin record. Each
 * setter ignores a value equal to the current one. Otherwise it stores the value and calls the
 * inherited OnPropertyChanged with the member name. The extension object keeps any incoming fields
 * this class does not map.
 */
using DRASANEX.Draneto.Persistence;
using ProtoBuf;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class CareerOutfit : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;

		private uint __pbn__outfit_index;

		private global::EA.Draneto.Persistence.MannequinSimData __pbn__mannequin;

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// IsRequired makes protobuf-net write this member even when it is 0, so it has no
		/// ShouldSerialize method.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint outfit_index
		{
			get
			{
				return this.__pbn__outfit_index;
			}
			set
			{
				if (this.__pbn__outfit_index == value)
				{
					return;
				}
				this.__pbn__outfit_index = value;
				this.OnPropertyChanged("outfit_index");
			}
		}

		[ProtoMember(2)]
		public global::EA.Draneto.Persistence.MannequinSimData mannequin
		{
			get
			{
				return this.__pbn__mannequin;
			}
			set
			{
				// Static Object.Equals counts two nulls as equal and otherwise calls the stored
				// object's Equals, so assigning an equal instance keeps the old reference and
				// raises no notice.
				if (global::System.Object.Equals(this.__pbn__mannequin, value))
				{
					return;
				}
				this.__pbn__mannequin = value;
				this.OnPropertyChanged("mannequin");
			}
		}
	}
}
