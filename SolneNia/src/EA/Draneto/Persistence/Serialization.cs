using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace EA.Draneto.Persistence
{
	/// <summary>
	/// Describes what cas part should be used for a given body part for a given outfit and a given object id.
	/// </summary>
	[ProtoContract]
	public class BodyPartCasPartObjectId : BRADATOProtoBuf, IExtensible
	{
        private IExtension __pbn__extensionData;
		private uint bodyPart;
		private uint casPart;
		private ulong objectId;
		private uint outfitCategory;
		private ulong outfitId;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			// The extension object keeps fields this class does not declare, so unknown data read
			// from a save is written back unchanged.
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// The hash of the targeted body part.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public uint body_part
		{
			get
			{
				return bodyPart;
			}
			set
			{
				BodyPartCasPartObjectId bodyPartCasPartObjectId = this;
				// A notification is raised only on a real change, so assigning the same value
				// again is silent.
				if (bodyPart != value)
				{
					bodyPart = value;
					bodyPartCasPartObjectId.OnPropertyChanged("body_part");
				}
			}
		}
        /// <summary>
        /// The cas part which should be overriding the outfits cas part
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public uint cas_part
        {
            get
            {
                return casPart;
            }
            set
            {
                BodyPartCasPartObjectId bodyPartCasPartObjectId = this;
                if (casPart != value)
                {
                    casPart = value;
                    bodyPartCasPartObjectId.OnPropertyChanged("cas_part");
                }
            }
        }
        /// <summary>
        /// The object id of the jewelry which owns this map
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public ulong object_id
        {
            get
            {
                return objectId;
            }
            set
            {
                BodyPartCasPartObjectId bodyPartCasPartObjectId = this;
                if (objectId != value)
                {
                    objectId = value;
                    bodyPartCasPartObjectId.OnPropertyChanged("object_id");
                }
            }
        }
        /// <summary>
        /// The outfit category which this map should be used for
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public uint outfit_category
        {
            get
            {
                return outfitCategory;
            }
            set
            {
                BodyPartCasPartObjectId bodyPartCasPartObjectId = this;
                if (outfitCategory != value)
                {
                    outfitCategory = value;
                    bodyPartCasPartObjectId.OnPropertyChanged("outfit_category");
                }
            }
        }
        /// <summary>
        /// The outfit id which this map should be used for.
        /// </summary>
        [ProtoMember(5, IsRequired = true)]
        public ulong outfit_id
        {
            get
            {
                return outfitId;
            }
            set
            {
                BodyPartCasPartObjectId bodyPartCasPartObjectId = this;
                if (outfitId != value)
                {
                    outfitId = value;
                    bodyPartCasPartObjectId.OnPropertyChanged("outfit_id");
                }
            }
        }

    }

    /// <summary>
    /// The serialization form which contains information about every part being swapped on the jewelry
    /// </summary>
    [ProtoContract]
    public class PersistableJewelryTracker : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// An extensions utility class to allow to Get/Set this persistable item on the PersistableData object
        /// </summary>
        public static class Extensions
        {
            public static PersistableJewelryTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                // A null container gives null rather than an exception. Field 21071 must stay the
                // same in the getter and the setter, and differ from the other components'
                // numbers, or saved data will be read as the wrong type.
                if (obj != null)
                {
                    return Extensible.GetValue<PersistableJewelryTracker>(obj, 21071);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableJewelryTracker value)
            {
                // AppendValue adds to the container's extension data without clearing what is
                // already stored under 21071, so calling it twice writes the field twice.
                Extensible.AppendValue(obj, 21071, value);
            }
        }



        private IExtension __pbn__extensionData;

        /// <summary>
        /// A map which is used to match body part + outfit type to actual cas parts.
        /// </summary>
        [ProtoMember(1)]
        public List<BodyPartCasPartObjectId> cas_part_object_id_map { get; } = new List<BodyPartCasPartObjectId>();


        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
	}

    /// <summary>
    /// Persistence component for jewelry items.  This object will contains all of the information needed to 
    /// persist cas parts applied by the jewelry.
    /// </summary>
    [ProtoContract]
    public class PersistableJewelryComponent : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Utility class which defines Get/Set methods so we can wrap this on the PersistableData object when we want to persist it.
        /// </summary>
        public static class Extensions
        {
            public static PersistableJewelryComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                {
                    // Uses extension field 21072 on the container; it must match the setter below.
                    return Extensible.GetValue<PersistableJewelryComponent>(obj, 21072);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableJewelryComponent value)
            {
                Extensible.AppendValue(obj, 21072, value);
            }
        }

       
        private IExtension __pbn__extensionData;
		/// <summary>
		/// Nullable backing fields record whether a value was ever set; the public getter turns an
		/// unset field into 0.
		/// </summary>
		private uint? __pbn__current_body_part;

		private uint? __pbn__current_cas_part;
		private ulong? __pbn__buff_handle;
		private ulong? __pbn__sim_id;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// When a cas part is applied we need to know which body part will be modified.
		/// </summary>
		[ProtoMember(1)]
		public uint current_body_part
		{
			get
			{
				return __pbn__current_body_part.GetValueOrDefault();
			}
			set
			{
				PersistableJewelryComponent persistableJewelryComponent = this;
				// The check compares the backing field, so assigning 0 to an unset field stores it
				// and it is serialized, as any other value does.
				if (__pbn__current_body_part != value)
				{
					__pbn__current_body_part = value;
					persistableJewelryComponent.OnPropertyChanged("current_body_part");
				}
			}
		}

		/// <summary>
		/// protobuf-net calls this by naming convention and writes the field only when it returns
		/// true.
		/// </summary>
		public bool ShouldSerializecurrent_body_part()
		{
			return __pbn__current_body_part.HasValue;
		}

		/// <summary>
		/// Clears the field so it is omitted on the next save. No change notification is raised
		/// here.
		/// </summary>
		public void Resetcurrent_body_part()
		{
			__pbn__current_body_part = null;
		}

        /// <summary>
        /// When a cas part is applied we need to keep track of what that part was in order to remove it.
        /// </summary>
		[ProtoMember(2)]
        public uint current_cas_part
		{
			get
			{
				return __pbn__current_cas_part.GetValueOrDefault();
			}
			set
			{
				PersistableJewelryComponent persistableJewelryComponent = this;
				if (__pbn__current_cas_part != value)
				{
					__pbn__current_cas_part = value;
					persistableJewelryComponent.OnPropertyChanged("current_cas_part");
				}
			}
		}

		public bool ShouldSerializecurrent_cas_part()
		{
			return __pbn__current_cas_part.HasValue;
		}

		public void Resetcurrent_cas_part()
		{
			__pbn__current_cas_part = null;
		}

        /// <summary>
        /// Buff handle being used to track part swapping buffs
        /// </summary>
        [ProtoMember(3)]
		public ulong buff_handle
		{
			get
			{
				return __pbn__buff_handle.GetValueOrDefault();
			}
			set
			{
				PersistableJewelryComponent persistableJewelryComponent = this;
				if (__pbn__buff_handle != value)
				{
					__pbn__buff_handle = value;
					persistableJewelryComponent.OnPropertyChanged("buff_handle");
				}
			}
		}

		public bool ShouldSerializebuff_handle()
		{
			return __pbn__buff_handle.HasValue;
		}

		public void Resetbuff_handle()
		{
			__pbn__buff_handle = null;
		}

        /// <summary>
        /// The sim id currently wearing this jewelry
        /// </summary>
		[ProtoMember(4, DataFormat = DataFormat.FixedSize)]
        public ulong sim_id
		{
			get
			{
				return __pbn__sim_id.GetValueOrDefault();
			}
			set
			{
				PersistableJewelryComponent persistableJewelryComponent = this;
				if (__pbn__sim_id != value)
				{
					__pbn__sim_id = value;
					persistableJewelryComponent.OnPropertyChanged("sim_id");
				}
			}
		}

		public bool ShouldSerializesim_id()
		{
			return __pbn__sim_id.HasValue;
		}

		public void Resetsim_id()
		{
			__pbn__sim_id = null;
		}

	}

    /// <summary>
    /// Persistable component which keeps track of whether the object has been charged.
    /// </summary>
    [ProtoContract]
    public class PersistableChargeableComponent : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Utility class which defines Get/Set methods so we can wrap this on the PersistableData object when we want to persist it.
        /// </summary>
        public static class Extensions
        {
            public static PersistableChargeableComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                {
                    // Uses extension field 21073 on the container.
                    return Extensible.GetValue<PersistableChargeableComponent>(obj, 21073);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableChargeableComponent value)
            {
                Extensible.AppendValue(obj, 21073, value);
            }
        }


        private IExtension __pbn__extensionData;
		private bool hasBeenCharged;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

        /// <summary>
        /// Whether or not the item has been charged.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public bool has_been_charged
		{
			get
			{
				return hasBeenCharged;
			}
			set
			{
				PersistableChargeableComponent persistableChargeableComponent = this;
				if (hasBeenCharged != value)
				{
					hasBeenCharged = value;
					persistableChargeableComponent.OnPropertyChanged("has_been_charged");
				}
			}
		}

	}

    /// <summary>
    /// The heirloom component when the heirloom has been engraved.  This keeps track of who engraved it and the message.
    /// </summary>
    [ProtoContract]
    public class PersistableHeirloomComponent : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Utility class which defines Get/Set methods so we can wrap this on the PersistableData object when we want to persist it.
        /// </summary>
        public static class Extensions
        {
            public static PersistableHeirloomComponent Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                {
                    // Uses extension field 21074 on the container.
                    return Extensible.GetValue<PersistableHeirloomComponent>(obj, 21074);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableHeirloomComponent value)
            {
                Extensible.AppendValue(obj, 21074, value);
            }
        }

        private IExtension __pbn__extensionData;
		private ulong? __pbn__creator_sim_id;
		private SimInfoNameData creatorSimInfoNameData;
		private string __pbn__engraved_message;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

        /// <summary>
        /// The sim id which had engraved the item.
        /// </summary>
		[ProtoMember(1, DataFormat = DataFormat.FixedSize)]
        public ulong creator_sim_id
		{
			get
			{
				return __pbn__creator_sim_id.GetValueOrDefault();
			}
			set
			{
				PersistableHeirloomComponent persistableHeirloomComponent = this;
				if (__pbn__creator_sim_id != value)
				{
					__pbn__creator_sim_id = value;
					persistableHeirloomComponent.OnPropertyChanged("creator_sim_id");
				}
			}
		}

		public bool ShouldSerializecreator_sim_id()
		{
			return __pbn__creator_sim_id.HasValue;
		}

		public void Resetcreator_sim_id()
		{
			__pbn__creator_sim_id = null;
		}

		/// <summary>
		/// The name at the time the heirloom was engraved.
		/// </summary>
		[ProtoMember(2)]
		public SimInfoNameData creator_sim_info_name_data
		{
			get
			{
				return creatorSimInfoNameData;
			}
			set
			{
				PersistableHeirloomComponent persistableHeirloomComponent = this;
				// object.Equals falls back to reference equality unless SimInfoNameData overrides
				// Equals, so assigning a different instance raises a notification even if its
				// contents are the same. Changes made inside the current instance raise nothing
				// here.
				if (!object.Equals(creatorSimInfoNameData, value))
				{
					creatorSimInfoNameData = value;
					persistableHeirloomComponent.OnPropertyChanged("creator_sim_info_name_data");
				}
			}
		}

        /// <summary>
        /// The message which the player set when they engraved the item
        /// </summary>
        [ProtoMember(3)]
		[DefaultValue("")]
		public string engraved_message
		{
			get
			{
				// Readers always get a string, with "" when unset, so callers never see null.
				return __pbn__engraved_message ?? "";
			}
			set
			{
				PersistableHeirloomComponent persistableHeirloomComponent = this;
				// The comparison uses the raw field, not the getter. Assigning "" to an unset
				// message stores "", which is then serialized, while assigning null clears the
				// field again. Example: unset, then set to "", gives ShouldSerialize true and an
				// empty string on disk.
				if (!string.Equals(__pbn__engraved_message, value, System.StringComparison.Ordinal))
				{
					__pbn__engraved_message = value;
					persistableHeirloomComponent.OnPropertyChanged("engraved_message");
				}
			}
		}

		public bool ShouldSerializeengraved_message()
		{
			// An explicitly set empty string is still written; only null is skipped.
			return __pbn__engraved_message != null;
		}

		public void Resetengraved_message()
		{
			__pbn__engraved_message = null;
		}
	}

    /// <summary>
    /// The information about a family recipe.
    /// </summary>
    [ProtoContract]
	public class FamilyRecipe : BRADATOProtoBuf, IExtensible
	{

        private IExtension __pbn__extensionData;
		private ulong? __pbn__recipe_id;
		private string __pbn__recipe_name;
		private ulong? __pbn__ingredient_id;
		private ulong? __pbn__buff_id;
		private string __pbn__recipe_owner;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

        /// <summary>
        /// The id of the recipe
        /// </summary>
        [ProtoMember(1)]
		public ulong recipe_id
		{
			get
			{
				return __pbn__recipe_id.GetValueOrDefault();
			}
			set
			{
				FamilyRecipe familyRecipe = this;
				if (__pbn__recipe_id != value)
				{
					__pbn__recipe_id = value;
					familyRecipe.OnPropertyChanged("recipe_id");
				}
			}
		}

		public bool ShouldSerializerecipe_id()
		{
			return __pbn__recipe_id.HasValue;
		}

		public void Resetrecipe_id()
		{
			__pbn__recipe_id = null;
		}

        /// <summary>
        /// The name of the recipe
        /// </summary>
        [ProtoMember(2)]
        [DefaultValue("")]
        public string recipe_name
        {
            get
            {
                // The same null-to-empty rule as engraved_message.
                return __pbn__recipe_name ?? "";
            }
            set
            {
                FamilyRecipe familyRecipe = this;
                // As with engraved_message, setting "" on an unset name marks it as present. The
                // ordinal comparison makes "Pie" and "pie" count as different values.
                if (!string.Equals(__pbn__recipe_name, value, System.StringComparison.Ordinal))
                {
                    __pbn__recipe_name = value;
                    familyRecipe.OnPropertyChanged("recipe_name");
                }
            }
        }

        public bool ShouldSerializerecipe_name()
        {
            return __pbn__recipe_name != null;
        }

        public void Resetrecipe_name()
        {
            __pbn__recipe_name = null;
        }

        /// <summary>
        /// The id of the ingredient that was used to create the dish
        /// </summary>
        [ProtoMember(3)]
        public ulong ingredient_id
        {
            get
            {
                return __pbn__ingredient_id.GetValueOrDefault();
            }
            set
            {
                FamilyRecipe familyRecipe = this;
                if (__pbn__ingredient_id != value)
                {
                    __pbn__ingredient_id = value;
                    familyRecipe.OnPropertyChanged("ingredient_id");
                }
            }
        }

		public bool ShouldSerializeingredient_id()
		{
			return __pbn__ingredient_id.HasValue;
		}

		public void Resetingredient_id()
		{
			__pbn__ingredient_id = null;
		}

        /// <summary>
        /// The buff id provided by the recipe
        /// </summary>
		[ProtoMember(4)]
        public ulong buff_id
		{
			get
			{
				return __pbn__buff_id.GetValueOrDefault();
			}
			set
			{
				FamilyRecipe familyRecipe = this;
				if (__pbn__buff_id != value)
				{
					__pbn__buff_id = value;
					familyRecipe.OnPropertyChanged("buff_id");
				}
			}
		}

		public bool ShouldSerializebuff_id()
		{
			return __pbn__buff_id.HasValue;
		}

		public void Resetbuff_id()
		{
			__pbn__buff_id = null;
		}

        /// <summary>
        /// The name of the owner of the recipe.
        /// </summary>
        [ProtoMember(5)]
        [DefaultValue("")]
        public string recipe_owner
        {
            get
            {
                return __pbn__recipe_owner ?? "";
            }
            set
            {
                FamilyRecipe familyRecipe = this;
                if (!string.Equals(__pbn__recipe_owner, value, System.StringComparison.Ordinal))
                {
                    __pbn__recipe_owner = value;
                    familyRecipe.OnPropertyChanged("recipe_owner");
                }
            }
        }

        public bool ShouldSerializerecipe_owner()
        {
            // Only null is omitted; "" is written.
            return __pbn__recipe_owner != null;
        }

        public void Resetrecipe_owner()
        {
            __pbn__recipe_owner = null;
        }

	}

    /// <summary>
    /// The persistence component to store family recipe data on an object.
    /// </summary>
    [ProtoContract]
    public class PersistableFamilyRecipesTracker : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Utility class which defines Get/Set methods so we can wrap this on the PersistableData object when we want to persist it.
        /// </summary>
        public static class Extensions
        {
            public static PersistableFamilyRecipesTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                {
                    // Uses extension field 21075 on the container.
                    return Extensible.GetValue<PersistableFamilyRecipesTracker>(obj, 21075);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableFamilyRecipesTracker value)
            {
                Extensible.AppendValue(obj, 21075, value);
            }
        }

        private IExtension __pbn__extensionData;
		private bool? __pbn__initial_loot_applied;

        /// <summary>
        /// All family recipes currently on this object
        /// </summary>
        [ProtoMember(1)]
		public List<FamilyRecipe> family_recipes { get; } = new List<FamilyRecipe>();


        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}
		/// <summary>
		/// Optional bool: while unset it reads false and is not written. Setting false on an unset
		/// value stores it, because the setter compares the backing field.
		/// </summary>
		[ProtoMember(2)]
		public bool initial_loot_applied
		{
			get
			{
				return __pbn__initial_loot_applied.GetValueOrDefault();
			}
			set
			{
				PersistableFamilyRecipesTracker persistableFamilyRecipesTracker = this;
				if (__pbn__initial_loot_applied != value)
				{
					__pbn__initial_loot_applied = value;
					persistableFamilyRecipesTracker.OnPropertyChanged("initial_loot_applied");
				}
			}
		}

		public bool ShouldSerializeinitial_loot_applied()
		{
			return __pbn__initial_loot_applied.HasValue;
		}

		public void Resetinitial_loot_applied()
		{
			__pbn__initial_loot_applied = null;
		}
	}

    /// <summary>
    /// The information about a given tattoo
    /// </summary>
    [ProtoContract]
    public class TattooData : BRADATOProtoBuf, IExtensible
	{

        private IExtension __pbn__extensionData;
		private uint bodyType;
		private uint? __pbn__quality;
		private uint? __pbn__body_part_hash;
		private uint? __pbn__sentimental_type;
		private ulong? __pbn__sentimental_target;
		private ulong[] bodyPartHashes;
		private ulong? __pbn__body_part_custom_texture;
		private uint? __pbn__occult_type;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

        /// <summary>
        /// The body type which this tattoo should be applied to
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
		public uint body_type
		{
			get
			{
				return bodyType;
			}
			set
			{
				TattooData tattooData = this;
				if (bodyType != value)
				{
					bodyType = value;
					tattooData.OnPropertyChanged("body_type");
				}
			}
		}

        /// <summary>
        /// The quality of the tattoo
        /// </summary>
		[ProtoMember(2)]
        public uint quality
		{
			get
			{
				return __pbn__quality.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__quality != value)
				{
					__pbn__quality = value;
					tattooData.OnPropertyChanged("quality");
				}
			}
		}

		public bool ShouldSerializequality()
		{
			return __pbn__quality.HasValue;
		}

		public void Resetquality()
		{
			__pbn__quality = null;
		}

        /// <summary>
        /// The body part's hash which is assigned to the tattoo.
        /// </summary>
		[ProtoMember(3)]
        public uint body_part_hash
		{
			get
			{
				return __pbn__body_part_hash.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__body_part_hash != value)
				{
					__pbn__body_part_hash = value;
					tattooData.OnPropertyChanged("body_part_hash");
				}
			}
		}

		public bool ShouldSerializebody_part_hash()
		{
			return __pbn__body_part_hash.HasValue;
		}

		public void Resetbody_part_hash()
		{
			__pbn__body_part_hash = null;
		}

        /// <summary>
        /// The sentimental type of the tattoo
        /// </summary>
		[ProtoMember(4)]
        public uint sentimental_type
		{
			get
			{
				return __pbn__sentimental_type.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__sentimental_type != value)
				{
					__pbn__sentimental_type = value;
					tattooData.OnPropertyChanged("sentimental_type");
				}
			}
		}

		public bool ShouldSerializesentimental_type()
		{
			return __pbn__sentimental_type.HasValue;
		}

		public void Resetsentimental_type()
		{
			__pbn__sentimental_type = null;
		}

        /// <summary>
        /// The sentimental target of the tattoo.
        /// </summary>
		[ProtoMember(5)]
        public ulong sentimental_target
		{
			get
			{
				return __pbn__sentimental_target.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__sentimental_target != value)
				{
					__pbn__sentimental_target = value;
					tattooData.OnPropertyChanged("sentimental_target");
				}
			}
		}

		public bool ShouldSerializesentimental_target()
		{
			return __pbn__sentimental_target.HasValue;
		}

		public void Resetsentimental_target()
		{
			__pbn__sentimental_target = null;
		}

        /// <summary>
        /// Body part hashes associated with this tattoo.
        /// </summary>
        [ProtoMember(6)]
		public ulong[] body_part_hashes
		{
			get
			{
				return bodyPartHashes;
			}
			set
			{
				TattooData tattooData = this;
				// Arrays compare by reference here. A new array with the same elements still
				// raises a notification, while changing elements inside the current array raises
				// nothing and is not detected. The getter can return null while no array has been
				// assigned.
				if (!object.Equals(bodyPartHashes, value))
				{
					bodyPartHashes = value;
					tattooData.OnPropertyChanged("body_part_hashes");
				}
			}
		}

        /// <summary>
        /// Hash of the custom texture assigned to this tattoo
        /// </summary>
		[ProtoMember(7)]
        public ulong body_part_custom_texture
		{
			get
			{
				return __pbn__body_part_custom_texture.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__body_part_custom_texture != value)
				{
					__pbn__body_part_custom_texture = value;
					tattooData.OnPropertyChanged("body_part_custom_texture");
				}
			}
		}

		public bool ShouldSerializebody_part_custom_texture()
		{
			return __pbn__body_part_custom_texture.HasValue;
		}

		public void Resetbody_part_custom_texture()
		{
			__pbn__body_part_custom_texture = null;
		}

        /// <summary>
        /// The occult type of the tattoo.
        /// </summary>
		[ProtoMember(8)]
        public uint occult_type
		{
			get
			{
				return __pbn__occult_type.GetValueOrDefault();
			}
			set
			{
				TattooData tattooData = this;
				if (__pbn__occult_type != value)
				{
					__pbn__occult_type = value;
					tattooData.OnPropertyChanged("occult_type");
				}
			}
		}

		public bool ShouldSerializeoccult_type()
		{
			return __pbn__occult_type.HasValue;
		}

		public void Resetoccult_type()
		{
			__pbn__occult_type = null;
		}
	}

    /// <summary>
    /// The tracker to store all tattoo data for a given sim.
    /// </summary>
    [ProtoContract]
    public class PersistableTattooTracker : BRADATOProtoBuf, IExtensible
	{

        /// <summary>
        /// Utility class which defines Get/Set methods so we can wrap this on the PersistableData object when we want to persist it.
        /// </summary>
        public static class Extensions
        {
            public static PersistableTattooTracker Getpersistable_data(PersistenceMaster.PersistableData obj)
            {
                if (obj != null)
                {
                    // Uses extension field 21076 on the container.
                    return Extensible.GetValue<PersistableTattooTracker>(obj, 21076);
                }
                return null;
            }

            public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableTattooTracker value)
            {
                Extensible.AppendValue(obj, 21076, value);
            }
        }


        private IExtension __pbn__extensionData;
		private TattooData pendingTattooData;
		private ulong? __pbn__stored_picked_tattoo;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

        /// <summary>
        /// The tattoo data for each body type
        /// </summary>
        [ProtoMember(1)]
		public List<TattooData> body_type_tattoo_data { get; } = new List<TattooData>();


		[ProtoMember(2)]
		public TattooData pending_tattoo_data
		{
			get
			{
				return pendingTattooData;
			}
			set
			{
				PersistableTattooTracker persistableTattooTracker = this;
				// Reference comparison unless TattooData overrides Equals. Editing fields of the
				// current pending instance notifies only through that object's own property
				// events, not through this property.
				if (!object.Equals(pendingTattooData, value))
				{
					pendingTattooData = value;
					persistableTattooTracker.OnPropertyChanged("pending_tattoo_data");
				}
			}
		}

		[ProtoMember(3)]
        public ulong stored_picked_tattoo
		{
			get
			{
				return __pbn__stored_picked_tattoo.GetValueOrDefault();
			}
			set
			{
				PersistableTattooTracker persistableTattooTracker = this;
				// Setting 0 while unset stores it, so it is written.
				if (__pbn__stored_picked_tattoo != value)
				{
					__pbn__stored_picked_tattoo = value;
					persistableTattooTracker.OnPropertyChanged("stored_picked_tattoo");
				}
			}
		}

		public bool ShouldSerializestored_picked_tattoo()
		{
			return __pbn__stored_picked_tattoo.HasValue;
		}

		public void Resetstored_picked_tattoo()
		{
			__pbn__stored_picked_tattoo = null;
		}
	}
}
