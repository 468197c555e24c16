namespace EA.Draneto.Network {
	[global::ProtoBuf.ProtoContractAttribute]
	public class RecipePickerRowData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		/// <summary>
		/// Keeps fields whose tags this class does not declare, so they survive a read-and-write
		/// round trip instead of being dropped.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private EA.Draneto.Network.PickerBaseRowData __pbn__base_data;
		/// <summary>
		/// Tag 1 is marked required, so the serializer always treats it as present. Tag numbers,
		/// not property names, identify fields in stored data, so no tag here may be renumbered or
		/// reused.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public EA.Draneto.Network.PickerBaseRowData base_data {
			get { return __pbn__base_data; }
			set
			{
				RecipePickerRowData thisInstance = this;
				// Object.Equals treats two nulls as equal, so assigning null to an unset field
				// raises no notification. Otherwise equality follows the assigned type's own
				// Equals.
				if (global::System.Object.Equals(__pbn__base_data, value))
					return;

				__pbn__base_data = value;
				thisInstance.OnPropertyChanged("base_data");
			}
		}
		private uint? __pbn__price;
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public uint price {
			get { return __pbn__price ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				// The check compares the backing field, not the getter that yields 0 when unset.
				// Assigning 0 to an unset price therefore stores it and marks it present in
				// serialized output.
				if (__pbn__price == value)
					return;

				__pbn__price = value;
				thisInstance.OnPropertyChanged("price");
			}
		}
		public bool ShouldSerializeprice() => __pbn__price != null;
		/// <summary>
		/// Reset clears presence without raising a change notification, so bound editors keep
		/// showing the old value until something else refreshes them.
		/// </summary>
		public void Resetprice() => __pbn__price = null;
		private uint? __pbn__skill_level;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		public uint skill_level {
			get { return __pbn__skill_level ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__skill_level == value)
					return;

				__pbn__skill_level = value;
				thisInstance.OnPropertyChanged("skill_level");
			}
		}
		public bool ShouldSerializeskill_level() => __pbn__skill_level != null;
		public void Resetskill_level() => __pbn__skill_level = null;
		private uint[] __pbn__linked_option_ids;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public uint[] linked_option_ids {
			get { return __pbn__linked_option_ids; }
			set
			{
				RecipePickerRowData thisInstance = this;
				// For arrays this is reference equality. A new array with identical contents still
				// notifies. Editing elements of the current array in place and assigning it back
				// notifies nothing.
				if (global::System.Object.Equals(__pbn__linked_option_ids, value))
					return;

				__pbn__linked_option_ids = value;
				thisInstance.OnPropertyChanged("linked_option_ids");
			}
		}
		private EA.Draneto.Network.ResourceKey __pbn__event_icon;
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public EA.Draneto.Network.ResourceKey event_icon {
			get { return __pbn__event_icon; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__event_icon, value))
					return;

				__pbn__event_icon = value;
				thisInstance.OnPropertyChanged("event_icon");
			}
		}
		/// <summary>
		/// The list is read-only and created eagerly. It is never null, and deserialization appends
		/// into it. Adding or removing items raises no change notification, because only property
		/// setters notify.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> __pbn__ingredients = new global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData>();
		/// <summary>
		/// Tag 7 is declared ahead of tag 6. The tag alone identifies the field on the wire, so
		/// declaration order carries no meaning and can be rearranged freely.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> ingredients => __pbn__ingredients;

		private bool? __pbn__visible_as_subrow;
		[global::ProtoBuf.ProtoMemberAttribute(6)]
		[global::System.ComponentModel.DefaultValueAttribute(true)]
		public bool visible_as_subrow {
			// Unset reads as true. Assigning true or false to an unset field records it, so it is
			// serialized.
			get { return __pbn__visible_as_subrow ?? true; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__visible_as_subrow == value)
					return;

				__pbn__visible_as_subrow = value;
				thisInstance.OnPropertyChanged("visible_as_subrow");
			}
		}
		public bool ShouldSerializevisible_as_subrow() => __pbn__visible_as_subrow != null;
		public void Resetvisible_as_subrow() => __pbn__visible_as_subrow = null;
		private uint? __pbn__price_with_ingredients;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public uint price_with_ingredients {
			get { return __pbn__price_with_ingredients ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__price_with_ingredients == value)
					return;

				__pbn__price_with_ingredients = value;
				thisInstance.OnPropertyChanged("price_with_ingredients");
			}
		}
		public bool ShouldSerializeprice_with_ingredients() => __pbn__price_with_ingredients != null;
		public void Resetprice_with_ingredients() => __pbn__price_with_ingredients = null;
		private ulong? __pbn__mtx_id;
		/// <summary>
		/// FixedSize encodes this as a fixed 8-byte value rather than a varint. An id with its top
		/// bit set would take 10 bytes as a varint but always takes 8 here. Changing the format
		/// breaks reading of data already stored.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong mtx_id {
			get { return __pbn__mtx_id ?? 0; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__mtx_id == value)
					return;

				__pbn__mtx_id = value;
				thisInstance.OnPropertyChanged("mtx_id");
			}
		}
		public bool ShouldSerializemtx_id() => __pbn__mtx_id != null;
		public void Resetmtx_id() => __pbn__mtx_id = null;
		private EA.Draneto.Network.LocalizedString __pbn__serving_display_name;
		[global::ProtoBuf.ProtoMemberAttribute(10)]
		public EA.Draneto.Network.LocalizedString serving_display_name {
			get { return __pbn__serving_display_name; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__serving_display_name, value))
					return;

				__pbn__serving_display_name = value;
				thisInstance.OnPropertyChanged("serving_display_name");
			}
		}
		private readonly global::System.Collections.Generic.List<EA.Draneto.Network.RecipeBucksCostData> __pbn__bucks_costs = new global::System.Collections.Generic.List<EA.Draneto.Network.RecipeBucksCostData>();
		[global::ProtoBuf.ProtoMemberAttribute(14)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.RecipeBucksCostData> bucks_costs => __pbn__bucks_costs;

		private uint? __pbn__discounted_price;
		[global::ProtoBuf.ProtoMemberAttribute(11)]
		public uint discounted_price {
			get { return __pbn__discounted_price ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__discounted_price == value)
					return;

				__pbn__discounted_price = value;
				thisInstance.OnPropertyChanged("discounted_price");
			}
		}
		public bool ShouldSerializediscounted_price() => __pbn__discounted_price != null;
		public void Resetdiscounted_price() => __pbn__discounted_price = null;
		private bool? __pbn__is_discounted;
		[global::ProtoBuf.ProtoMemberAttribute(12)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool is_discounted {
			get { return __pbn__is_discounted ?? false; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__is_discounted == value)
					return;

				__pbn__is_discounted = value;
				thisInstance.OnPropertyChanged("is_discounted");
			}
		}
		public bool ShouldSerializeis_discounted() => __pbn__is_discounted != null;
		public void Resetis_discounted() => __pbn__is_discounted = null;
		private bool? __pbn__show_full_subrows;
		[global::ProtoBuf.ProtoMemberAttribute(13)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool show_full_subrows {
			get { return __pbn__show_full_subrows ?? false; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__show_full_subrows == value)
					return;

				__pbn__show_full_subrows = value;
				thisInstance.OnPropertyChanged("show_full_subrows");
			}
		}
		public bool ShouldSerializeshow_full_subrows() => __pbn__show_full_subrows != null;
		public void Resetshow_full_subrows() => __pbn__show_full_subrows = null;
		private int? __pbn__subrow_sort_id;
		/// <summary>
		/// A plain int32 is varint-encoded. A negative sort id such as -1 is sign-extended and
		/// takes 10 bytes, while small non-negative values take 1.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(15)]
		public int subrow_sort_id {
			get { return __pbn__subrow_sort_id ?? 0; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__subrow_sort_id == value)
					return;

				__pbn__subrow_sort_id = value;
				thisInstance.OnPropertyChanged("subrow_sort_id");
			}
		}
		public bool ShouldSerializesubrow_sort_id() => __pbn__subrow_sort_id != null;
		public void Resetsubrow_sort_id() => __pbn__subrow_sort_id = null;
		private EA.Draneto.Network.IconInfo __pbn__locked_in_cas_icon_info;
		[global::ProtoBuf.ProtoMemberAttribute(16)]
		public EA.Draneto.Network.IconInfo locked_in_cas_icon_info {
			get { return __pbn__locked_in_cas_icon_info; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__locked_in_cas_icon_info, value))
					return;

				__pbn__locked_in_cas_icon_info = value;
				thisInstance.OnPropertyChanged("locked_in_cas_icon_info");
			}
		}
		private EA.Draneto.Network.RecipeGroupOverrideData __pbn__group_override;
		[global::ProtoBuf.ProtoMemberAttribute(17)]
		public EA.Draneto.Network.RecipeGroupOverrideData group_override {
			get { return __pbn__group_override; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__group_override, value))
					return;

				__pbn__group_override = value;
				thisInstance.OnPropertyChanged("group_override");
			}
		}
		private EA.Draneto.Network.LocalizedString __pbn__ingredients_list;
		[global::ProtoBuf.ProtoMemberAttribute(18)]
		public EA.Draneto.Network.LocalizedString ingredients_list {
			get { return __pbn__ingredients_list; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__ingredients_list, value))
					return;

				__pbn__ingredients_list = value;
				thisInstance.OnPropertyChanged("ingredients_list");
			}
		}
		private bool? __pbn__enable_speed_up_background;
		[global::ProtoBuf.ProtoMemberAttribute(19)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool enable_speed_up_background {
			get { return __pbn__enable_speed_up_background ?? false; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__enable_speed_up_background == value)
					return;

				__pbn__enable_speed_up_background = value;
				thisInstance.OnPropertyChanged("enable_speed_up_background");
			}
		}
		public bool ShouldSerializeenable_speed_up_background() => __pbn__enable_speed_up_background != null;
		public void Resetenable_speed_up_background() => __pbn__enable_speed_up_background = null;
		/// <summary>
		/// Parallel to ingredients under tag 7, but under its own tag. Each of these lists is
		/// independent, so an ingredient may appear in more than one.
		/// </summary>
		private readonly global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> __pbn__only_prepped_ingredients = new global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData>();
		[global::ProtoBuf.ProtoMemberAttribute(20)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> only_prepped_ingredients => __pbn__only_prepped_ingredients;

		private readonly global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> __pbn__both_fresh_prepped_ingredients = new global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData>();
		[global::ProtoBuf.ProtoMemberAttribute(21)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.RecipeIngredientData> both_fresh_prepped_ingredients => __pbn__both_fresh_prepped_ingredients;

		private EA.Draneto.Network.LocalizedString __pbn__ingredients_list_only_prepped;
		[global::ProtoBuf.ProtoMemberAttribute(22)]
		public EA.Draneto.Network.LocalizedString ingredients_list_only_prepped {
			get { return __pbn__ingredients_list_only_prepped; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__ingredients_list_only_prepped, value))
					return;

				__pbn__ingredients_list_only_prepped = value;
				thisInstance.OnPropertyChanged("ingredients_list_only_prepped");
			}
		}
		private EA.Draneto.Network.LocalizedString __pbn__ingredients_list_both_fresh_prepped;
		[global::ProtoBuf.ProtoMemberAttribute(23)]
		public EA.Draneto.Network.LocalizedString ingredients_list_both_fresh_prepped {
			get { return __pbn__ingredients_list_both_fresh_prepped; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__ingredients_list_both_fresh_prepped, value))
					return;

				__pbn__ingredients_list_both_fresh_prepped = value;
				thisInstance.OnPropertyChanged("ingredients_list_both_fresh_prepped");
			}
		}
		private bool? __pbn__cooking_time_reduced;
		[global::ProtoBuf.ProtoMemberAttribute(24)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool cooking_time_reduced {
			get { return __pbn__cooking_time_reduced ?? false; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__cooking_time_reduced == value)
					return;

				__pbn__cooking_time_reduced = value;
				thisInstance.OnPropertyChanged("cooking_time_reduced");
			}
		}
		public bool ShouldSerializecooking_time_reduced() => __pbn__cooking_time_reduced != null;
		public void Resetcooking_time_reduced() => __pbn__cooking_time_reduced = null;
		private uint? __pbn__price_with_only_prepped_ingredients;
		[global::ProtoBuf.ProtoMemberAttribute(25)]
		public uint price_with_only_prepped_ingredients {
			get { return __pbn__price_with_only_prepped_ingredients ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__price_with_only_prepped_ingredients == value)
					return;

				__pbn__price_with_only_prepped_ingredients = value;
				thisInstance.OnPropertyChanged("price_with_only_prepped_ingredients");
			}
		}
		public bool ShouldSerializeprice_with_only_prepped_ingredients() => __pbn__price_with_only_prepped_ingredients != null;
		public void Resetprice_with_only_prepped_ingredients() => __pbn__price_with_only_prepped_ingredients = null;
		private uint? __pbn__price_with_both_fresh_prepped_ingredients;
		[global::ProtoBuf.ProtoMemberAttribute(26)]
		public uint price_with_both_fresh_prepped_ingredients {
			get { return __pbn__price_with_both_fresh_prepped_ingredients ?? 0u; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__price_with_both_fresh_prepped_ingredients == value)
					return;

				__pbn__price_with_both_fresh_prepped_ingredients = value;
				thisInstance.OnPropertyChanged("price_with_both_fresh_prepped_ingredients");
			}
		}
		public bool ShouldSerializeprice_with_both_fresh_prepped_ingredients() => __pbn__price_with_both_fresh_prepped_ingredients != null;
		public void Resetprice_with_both_fresh_prepped_ingredients() => __pbn__price_with_both_fresh_prepped_ingredients = null;
		/// <summary>
		/// Strings are stored as given. Duplicates and empty entries are kept, and order is
		/// preserved as serialized.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> __pbn__food_restriction_ingredients = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMemberAttribute(27)]
		public global::System.Collections.Generic.List<string> food_restriction_ingredients => __pbn__food_restriction_ingredients;

		private ulong? __pbn__recipe_id;
		[global::ProtoBuf.ProtoMemberAttribute(28)]
		public ulong recipe_id {
			get { return __pbn__recipe_id ?? 0; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__recipe_id == value)
					return;

				__pbn__recipe_id = value;
				thisInstance.OnPropertyChanged("recipe_id");
			}
		}
		public bool ShouldSerializerecipe_id() => __pbn__recipe_id != null;
		public void Resetrecipe_id() => __pbn__recipe_id = null;
		private ulong? __pbn__buff_id;
		[global::ProtoBuf.ProtoMemberAttribute(29)]
		public ulong buff_id {
			get { return __pbn__buff_id ?? 0; }
			set
			{
				RecipePickerRowData thisInstance = this;
				if (__pbn__buff_id == value)
					return;

				__pbn__buff_id = value;
				thisInstance.OnPropertyChanged("buff_id");
			}
		}
		public bool ShouldSerializebuff_id() => __pbn__buff_id != null;
		public void Resetbuff_id() => __pbn__buff_id = null;
	}

	/// <summary>
	/// Picker row for one sim. It follows the same presence, default and notification rules as
	/// RecipePickerRowData.
	/// </summary>
	[global::ProtoBuf.ProtoContractAttribute]
	public class SimPickerRowData : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible {
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing); }
		private global::ProtoBuf.IExtension __pbn__extensionData;
		private EA.Draneto.Network.PickerBaseRowData __pbn__base_data;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public EA.Draneto.Network.PickerBaseRowData base_data {
			get { return __pbn__base_data; }
			set
			{
				SimPickerRowData thisInstance = this;
				if (global::System.Object.Equals(__pbn__base_data, value))
					return;

				__pbn__base_data = value;
				thisInstance.OnPropertyChanged("base_data");
			}
		}
		private ulong? __pbn__sim_id;
		[global::ProtoBuf.ProtoMemberAttribute(2)]
		public ulong sim_id {
			get { return __pbn__sim_id ?? 0; }
			set
			{
				SimPickerRowData thisInstance = this;
				if (__pbn__sim_id == value)
					return;

				__pbn__sim_id = value;
				thisInstance.OnPropertyChanged("sim_id");
			}
		}
		public bool ShouldSerializesim_id() => __pbn__sim_id != null;
		public void Resetsim_id() => __pbn__sim_id = null;
		private bool? __pbn__select_default;
		[global::ProtoBuf.ProtoMemberAttribute(3)]
		[global::System.ComponentModel.DefaultValueAttribute(false)]
		public bool select_default {
			get { return __pbn__select_default ?? false; }
			set
			{
				SimPickerRowData thisInstance = this;
				if (__pbn__select_default == value)
					return;

				__pbn__select_default = value;
				thisInstance.OnPropertyChanged("select_default");
			}
		}
		public bool ShouldSerializeselect_default() => __pbn__select_default != null;
		public void Resetselect_default() => __pbn__select_default = null;
		private uint[] __pbn__failed_criteria;
		[global::ProtoBuf.ProtoMemberAttribute(4)]
		public uint[] failed_criteria {
			get { return __pbn__failed_criteria; }
			set
			{
				SimPickerRowData thisInstance = this;
				// Reference comparison again. Replacing the array with an equal-content copy
				// notifies, while mutating it in place does not.
				if (global::System.Object.Equals(__pbn__failed_criteria, value))
					return;

				__pbn__failed_criteria = value;
				thisInstance.OnPropertyChanged("failed_criteria");
			}
		}
		private readonly global::System.Collections.Generic.List<EA.Draneto.Network.SimPickerSkillRowData> __pbn__skills = new global::System.Collections.Generic.List<EA.Draneto.Network.SimPickerSkillRowData>();
		[global::ProtoBuf.ProtoMemberAttribute(5)]
		public global::System.Collections.Generic.List<EA.Draneto.Network.SimPickerSkillRowData> skills => __pbn__skills;

		private ulong? __pbn__mood_id;
		/// <summary>
		/// Fixed 8-byte encoding like mtx_id. It must stay FixedSize to read existing data.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public ulong mood_id {
			get { return __pbn__mood_id ?? 0; }
			set
			{
				SimPickerRowData thisInstance = this;
				if (__pbn__mood_id == value)
					return;

				__pbn__mood_id = value;
				thisInstance.OnPropertyChanged("mood_id");
			}
		}
		public bool ShouldSerializemood_id() => __pbn__mood_id != null;
		public void Resetmood_id() => __pbn__mood_id = null;
		private string __pbn__sim_location;
		[global::ProtoBuf.ProtoMemberAttribute(7)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string sim_location {
			// Unset reads as the empty string but stays null internally, so ShouldSerialize
			// reports it absent.
			get { return __pbn__sim_location ?? ""; }
			set
			{
				SimPickerRowData thisInstance = this;
				// This compares the raw field, not the getter. Assigning "" to an unset location
				// therefore stores "", marks it present and raises a notification even though the
				// getter's result does not change. Assigning null clears presence and also
				// notifies.
				if (global::System.String.Equals(__pbn__sim_location, value, global::System.StringComparison.Ordinal))
					return;

				__pbn__sim_location = value;
				thisInstance.OnPropertyChanged("sim_location");
			}
		}
		/// <summary>
		/// Presence follows the raw field, so an explicitly stored "" is still written while an
		/// unset value is not.
		/// </summary>
		public bool ShouldSerializesim_location() => __pbn__sim_location != null;
		public void Resetsim_location() => __pbn__sim_location = null;
		private ulong? __pbn__household_id;
		[global::ProtoBuf.ProtoMemberAttribute(8)]
		public ulong household_id {
			get { return __pbn__household_id ?? 0; }
			set
			{
				SimPickerRowData thisInstance = this;
				if (__pbn__household_id == value)
					return;

				__pbn__household_id = value;
				thisInstance.OnPropertyChanged("household_id");
			}
		}
		public bool ShouldSerializehousehold_id() => __pbn__household_id != null;
		public void Resethousehold_id() => __pbn__household_id = null;
	}
}
