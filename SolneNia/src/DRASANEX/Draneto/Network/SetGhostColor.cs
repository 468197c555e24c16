/*
 * Carries two optional Vector3 colours, base_color (field 1) and edge_color (field 2). Neither has
 * ShouldSerialize or Reset methods, so whether a colour is written depends only on the stored
 * value that protobuf-net sees. Setters store the value and call OnPropertyChanged only when
 * object.Equals reports a difference.
 */
using ProtoBuf;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class SetGhostColor : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private Vector3 __pbn__base_color;

		private Vector3 __pbn__edge_color;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1, IsRequired = false)]
		public Vector3 base_color
		{
			get
			{
				return __pbn__base_color;
			}
			set
			{
				SetGhostColor setGhostColor = this;
				if (!object.Equals((object)__pbn__base_color, (object)value))
				{
					__pbn__base_color = value;
					setGhostColor.OnPropertyChanged("base_color");
				}
			}
		}

		[ProtoMember(2, IsRequired = false)]
		public Vector3 edge_color
		{
			get
			{
				return __pbn__edge_color;
			}
			set
			{
				SetGhostColor setGhostColor = this;
				if (!object.Equals((object)__pbn__edge_color, (object)value))
				{
					__pbn__edge_color = value;
					setGhostColor.OnPropertyChanged("edge_color");
				}
			}
		}
	}
}
