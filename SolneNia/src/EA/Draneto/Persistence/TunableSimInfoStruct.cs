/*
 * Two protobuf-net messages each carry one array as field 1: unsigned 32-bit body types or
 * unsigned 64-bit color shift values. Setters call the inherited OnPropertyChanged with the wire
 * name only when the array changes.
 */
using System.Xml.Serialization;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence
{
	[ProtoContract]
	public class BodyTypesList : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private uint[] bodyTypes;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// Keeps unrecognized wire fields, so they survive being read and written again.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public uint[] body_types
		{
			get
			{
				return bodyTypes;
			}
			set
			{
				// Arrays compare by reference, so in-place element edits raise no notification,
				// but a new equal array does.
				if (!object.Equals(bodyTypes, value))
				{
					bodyTypes = value;
					OnPropertyChanged("body_types");
				}
			}
		}
	}

	[ProtoContract]
	public class ColorShiftList : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong[] colorShift;

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong[] color_shift
		{
			get
			{
				return colorShift;
			}
			set
			{
				// Same reference check as body_types; null replacing null counts as unchanged.
				if (!object.Equals(colorShift, value))
				{
					colorShift = value;
					OnPropertyChanged("color_shift");
				}
			}
		}
	}
}
