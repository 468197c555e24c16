/*
 * Protobuf-net message classes for situation style data: a color entry, a style entry and a
 * container holding lists of both plus optional labels, icons, a job id, an outfit category and a
 * role-page flag. Optional scalars live in nullable backing fields whose getters substitute 0, ""
 * or false; the matching ShouldSerialize methods let protobuf-net write only fields that were
 * assigned, and Reset methods clear them again. Each setter calls OnPropertyChanged only when the
 * new value differs from the backing field, and each class keeps an extension object for wire
 * fields that match no ProtoMember.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
	/// <summary>
	/// One guest attire color: a numeric tag, a localized display name and a string value.
	/// </summary>
	[ProtoContract]
	public class SituationGuestAttireColor : BRADATOProtoBuf, IExtensible
	{
		/// <summary>
		/// Lazily created by Extensible.GetExtensionObject; it keeps unrecognised wire fields so
		/// they survive a read and write round trip.
		/// </summary>
		private IExtension __pbn__extensionData;

		private ulong? __pbn__color_tag;

		private LocalizedString __pbn__color_name;

		private string __pbn__color_value;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong color_tag
		{
			get { return __pbn__color_tag ?? 0uL; }
			// Comparing the backing field keeps an unset field apart from 0, so assigning 0 to an
			// unset tag stores it, raises a notification and puts it on the wire.
			set { if ((__pbn__color_tag != value)) { var @this = this; @this.__pbn__color_tag = value; @this.OnPropertyChanged(nameof(color_tag)); } }
		}

		/// <summary>
		/// Protobuf-net asks this before writing field 1; null means never assigned or reset, so
		/// the field is omitted and color_tag reads back as 0.
		/// </summary>
		public bool ShouldSerializecolor_tag()
			=> __pbn__color_tag != null;

		/// <summary>
		/// Clears the field without raising OnPropertyChanged, so listeners are not told the value
		/// has fallen back to 0.
		/// </summary>
		public void Resetcolor_tag()
			=> __pbn__color_tag = null;

		/// <summary>
		/// Reference-typed members have no ShouldSerialize pair; their presence on the wire follows
		/// whether the field holds an object.
		/// </summary>
		[ProtoMember(2)]
		public LocalizedString color_name
		{
			get { return __pbn__color_name; }
			// object.Equals skips the notification when both sides are null or the same instance,
			// and otherwise defers to the type's own Equals.
			set { if ((!object.Equals(__pbn__color_name, value))) { var @this = this; @this.__pbn__color_name = value; @this.OnPropertyChanged(nameof(color_name)); } }
		}

		/// <summary>
		/// The getter never returns null, so callers need no null check even when the field was
		/// never read from the wire.
		/// </summary>
		[ProtoMember(3), System.ComponentModel.DefaultValueAttribute("")]
		public string color_value
		{
			get { return __pbn__color_value ?? ""; }
			// Ordinal comparison against the raw field means assigning "" to an unset value does
			// store it and notify; after that the empty string is serialized.
			set { if ((!string.Equals(__pbn__color_value, value, System.StringComparison.Ordinal))) { var @this = this; @this.__pbn__color_value = value; @this.OnPropertyChanged(nameof(color_value)); } }
		}

		public bool ShouldSerializecolor_value()
			=> __pbn__color_value != null;

		public void Resetcolor_value()
			=> __pbn__color_value = null;
	}


	/// <summary>
	/// One guest attire style: the same tag and localized name shape as a color entry, without a
	/// value string.
	/// </summary>
	[ProtoContract]
	public class SituationGuestAttireStyle : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		private ulong? __pbn__style_tag;

		private LocalizedString __pbn__style_name;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public ulong style_tag
		{
			get { return __pbn__style_tag ?? 0uL; }
			set { if ((__pbn__style_tag != value)) { var @this = this; @this.__pbn__style_tag = value; @this.OnPropertyChanged(nameof(style_tag)); } }
		}

		public bool ShouldSerializestyle_tag()
			=> __pbn__style_tag != null;

		public void Resetstyle_tag()
			=> __pbn__style_tag = null;

		[ProtoMember(2)]
		public LocalizedString style_name
		{
			get { return __pbn__style_name; }
			set { if ((!object.Equals(__pbn__style_name, value))) { var @this = this; @this.__pbn__style_name = value; @this.OnPropertyChanged(nameof(style_name)); } }
		}
	}


	/// <summary>
	/// Container for the style options of a situation, linking color and style lists with the
	/// special-object and CAS edit settings.
	/// </summary>
	[ProtoContract]
	public class SituationStyleData : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;

		[ProtoMember(1)]
		public List<SituationGuestAttireColor> guest_attire_colors { get; } = new List<SituationGuestAttireColor>();

		[ProtoMember(2)]
		public List<SituationGuestAttireStyle> guest_attire_styles { get; } = new List<SituationGuestAttireStyle>();

		private LocalizedString __pbn__special_object_help_tooltip;

		private ResourceKey __pbn__no_special_object_icon;

		private LocalizedString __pbn__no_special_object_label;

		private ulong? __pbn__cas_edit_job_id;

		private uint? __pbn__cas_edit_outfit_category;

		private ResourceKey __pbn__cas_edit_no_sim_icon;

		private bool? __pbn__visible_on_role_page;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(3)]
		public LocalizedString special_object_help_tooltip
		{
			get { return __pbn__special_object_help_tooltip; }
			set { if ((!object.Equals(__pbn__special_object_help_tooltip, value))) { var @this = this; @this.__pbn__special_object_help_tooltip = value; @this.OnPropertyChanged(nameof(special_object_help_tooltip)); } }
		}

		[ProtoMember(4)]
		public ResourceKey no_special_object_icon
		{
			get { return __pbn__no_special_object_icon; }
			set { if ((!object.Equals(__pbn__no_special_object_icon, value))) { var @this = this; @this.__pbn__no_special_object_icon = value; @this.OnPropertyChanged(nameof(no_special_object_icon)); } }
		}

		[ProtoMember(5)]
		public LocalizedString no_special_object_label
		{
			get { return __pbn__no_special_object_label; }
			set { if ((!object.Equals(__pbn__no_special_object_label, value))) { var @this = this; @this.__pbn__no_special_object_label = value; @this.OnPropertyChanged(nameof(no_special_object_label)); } }
		}

		/// <summary>
		/// Example: unset, the getter returns 0 and ShouldSerialize is false; after assigning 0 the
		/// field holds 0, ShouldSerialize turns true and field 6 is written.
		/// </summary>
		[ProtoMember(6)]
		public ulong cas_edit_job_id
		{
			get { return __pbn__cas_edit_job_id ?? 0uL; }
			set { if ((__pbn__cas_edit_job_id != value)) { var @this = this; @this.__pbn__cas_edit_job_id = value; @this.OnPropertyChanged(nameof(cas_edit_job_id)); } }
		}

		public bool ShouldSerializecas_edit_job_id()
			=> __pbn__cas_edit_job_id != null;

		public void Resetcas_edit_job_id()
			=> __pbn__cas_edit_job_id = null;

		[ProtoMember(7)]
		public uint cas_edit_outfit_category
		{
			// Same nullable pattern as cas_edit_job_id, using uint and a default of 0u.
			get { return __pbn__cas_edit_outfit_category ?? 0u; }
			set { if ((__pbn__cas_edit_outfit_category != value)) { var @this = this; @this.__pbn__cas_edit_outfit_category = value; @this.OnPropertyChanged(nameof(cas_edit_outfit_category)); } }
		}

		public bool ShouldSerializecas_edit_outfit_category()
			=> __pbn__cas_edit_outfit_category != null;

		public void Resetcas_edit_outfit_category()
			=> __pbn__cas_edit_outfit_category = null;

		[ProtoMember(8)]
		public ResourceKey cas_edit_no_sim_icon
		{
			get { return __pbn__cas_edit_no_sim_icon; }
			set { if ((!object.Equals(__pbn__cas_edit_no_sim_icon, value))) { var @this = this; @this.__pbn__cas_edit_no_sim_icon = value; @this.OnPropertyChanged(nameof(cas_edit_no_sim_icon)); } }
		}

		[ProtoMember(9)]
		public bool visible_on_role_page
		{
			// An unset flag reads as false; setting false on an unset flag stores it, so any stored
			// value reaches the wire.
			get { return __pbn__visible_on_role_page ?? false; }
			set { if ((__pbn__visible_on_role_page != value)) { var @this = this; @this.__pbn__visible_on_role_page = value; @this.OnPropertyChanged(nameof(visible_on_role_page)); } }
		}

		/// <summary>
		/// Only a stored true or false makes field 9 appear on the wire; Resetvisible_on_role_page
		/// removes it again.
		/// </summary>
		public bool ShouldSerializevisible_on_role_page()
			=> __pbn__visible_on_role_page != null;

		public void Resetvisible_on_role_page()
			=> __pbn__visible_on_role_page = null;
	}

}
