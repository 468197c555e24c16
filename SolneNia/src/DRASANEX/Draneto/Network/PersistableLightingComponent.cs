/*
 * Protobuf message holding a float dimmer_setting and a bool automation_on, each tracked as unset
 * until assigned or read in. Static helpers get or append it as extension field 21012 of a
 * PersistableData object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableLightingComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private float? __pbn__dimmer_setting;
		private bool? __pbn__automation_on;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public float dimmer_setting
		{
			get
			{
				// While unset, this reads 0 and ShouldSerializedimmer_setting returns false. A
				// stored 0 and an unset value therefore read the same but serialize differently.
				return __pbn__dimmer_setting ?? 0;
			}
			set
			{
				// NaN never equals itself, so assigning NaN always counts as a change; assigning 0
				// while unset stores it.
				if (__pbn__dimmer_setting != value)
				{
					__pbn__dimmer_setting = value;
					this.OnPropertyChanged(nameof(dimmer_setting));
				}
			}
		}

		public bool ShouldSerializedimmer_setting()
		{
			return __pbn__dimmer_setting != null;
		}

		public void Resetdimmer_setting()
		{
			__pbn__dimmer_setting = null;
		}


		[ProtoMember(2)]
		public bool automation_on
		{
			get
			{
				return __pbn__automation_on ?? false;
			}
			set
			{
				// Setting false while unset stores it, so false is written.
				if (__pbn__automation_on != value)
				{
					__pbn__automation_on = value;
					this.OnPropertyChanged(nameof(automation_on));
				}
			}
		}

		public bool ShouldSerializeautomation_on()
		{
			return __pbn__automation_on != null;
		}

		public void Resetautomation_on()
		{
			// Returns automation_on to unset without a notification. The getter reads false either
			// way, so only serialization changes.
			__pbn__automation_on = null;
		}


		public static class Extensions
		{
			public static PersistableLightingComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				// A null obj gives null, and an obj without field 21012 also gives null, so
				// callers cannot tell the two cases apart.
				return Extensible.GetValue<PersistableLightingComponent>(obj, 21012);
			}

			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableLightingComponent value)
			{
				Extensible.AppendValue(obj, 21012, value);
			}
		}
	}
}
