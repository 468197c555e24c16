/*
 * Protobuf message combining a nested CraftingProcess with two optional flags, plus static helpers
 * that read or attach it under extension field 21008 of a PersistableData object. The flags read
 * false while unset and are written only once assigned or read in. The process reference is
 * written when it is non-null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using EA.Draneto.Persistence;
using SolneNia.Shared;
using System;

namespace DRASANEX.Draneto.Network
{
	[ProtoContract]
	public class PersistableCraftingComponent : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private CraftingProcess _process;
		private bool? __pbn__use_base_recipe;
		private bool? __pbn__is_final_product;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public CraftingProcess process
		{
			get
			{
				return _process;
			}
			set
			{
				// Notifies on a change between null and an instance, or between two instances that
				// object.Equals reports as unequal.
				if (!object.Equals(_process, value))
				{
					_process = value;
					this.OnPropertyChanged(nameof(process));
				}
			}
		}

		[ProtoMember(2)]
		public bool use_base_recipe
		{
			get
			{
				return __pbn__use_base_recipe ?? false;
			}
			set
			{
				// Setting false on an unset flag stores it, so an explicit false is written.
				if (__pbn__use_base_recipe != value)
				{
					__pbn__use_base_recipe = value;
					this.OnPropertyChanged(nameof(use_base_recipe));
				}
			}
		}

		public bool ShouldSerializeuse_base_recipe()
		{
			return __pbn__use_base_recipe != null;
		}

		public void Resetuse_base_recipe()
		{
			__pbn__use_base_recipe = null;
		}


		[ProtoMember(3)]
		public bool is_final_product
		{
			get
			{
				return __pbn__is_final_product ?? false;
			}
			set
			{
				if (__pbn__is_final_product != value)
				{
					__pbn__is_final_product = value;
					this.OnPropertyChanged(nameof(is_final_product));
				}
			}
		}

		public bool ShouldSerializeis_final_product()
		{
			return __pbn__is_final_product != null;
		}

		public void Resetis_final_product()
		{
			__pbn__is_final_product = null;
		}


		public static class Extensions
		{
			/// <summary>
			/// Returns null for a null source. Otherwise protobuf-net looks up field 21008 in obj's
			/// extension data and yields null when that field is absent.
			/// </summary>
			public static PersistableCraftingComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
			{
				if (obj == null)
				{ return null; }
				return Extensible.GetValue<PersistableCraftingComponent>(obj, 21008);
			}

			/// <summary>
			/// Adds the value under field 21008 without first removing an earlier value stored
			/// under that field.
			/// </summary>
			public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableCraftingComponent value)
			{
				Extensible.AppendValue(obj, 21008, value);
			}
		}
	}
}
