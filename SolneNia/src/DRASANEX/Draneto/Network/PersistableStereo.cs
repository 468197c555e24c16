using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	/// <summary>
	/// Holds a single channel value, stored as extension field 21010 of PersistableData.
	/// </summary>
	[ProtoContract]
	public class PersistableStereo : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private ulong? __pbn__channel;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong channel
		{
			get
			{
				return __pbn__channel ?? 0;
			}
			set
			{
				// Setting 0 on an unset channel stores it, so the field is written.
				if (__pbn__channel != value)
				{
					__pbn__channel = value;
					this.OnPropertyChanged(nameof(channel));
				}
			}
		}

		/// <summary>
		/// Returns true once the channel has been assigned a value, 0 included, or read from data.
		/// </summary>
		public bool ShouldSerializechannel()
		{
			return __pbn__channel != null;
		}

		public void Resetchannel()
		{
			__pbn__channel = null;
		}


		public static class Extensions
		{
			public static PersistableStereo Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				// A null obj returns null.
				return Extensible.GetValue<PersistableStereo>(obj, 21010);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableStereo value)
			{
				// Appends, so a second call adds a duplicate field 21010.
				Extensible.AppendValue(obj, 21010, value);
			}
		}
	}
}
