/*
 * Describes one subcategory inside a notebook category: name, icon, tooltip, a display style, an
 * entry cap, an id, sort flags and a repeated list of NotebookEntryMessage entries. Scalars live
 * in nullable backing fields so protobuf-net writes only those assigned since creation or the last
 * Reset, calling the ShouldSerialize methods to decide, and getters fill in defaults when unset.
 * Setters notify through OnPropertyChanged only on an actual change.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class NotebookSubCategoryMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private LocalizedString _subcategory_name;

		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString subcategory_name
		{
			get => this._subcategory_name;
			set
			{
				// Static object.Equals treats two nulls as equal, so assigning null to an unset
				// name raises no notification.
				if (Equals(this._subcategory_name, value))
					return;
				this._subcategory_name = value;
				OnPropertyChanged();
			}
		}

		private IconInfo _subcategory_icon;

		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo subcategory_icon
		{
			get => this._subcategory_icon;
			set
			{
				if (Equals(this._subcategory_icon, value))
					return;
				this._subcategory_icon = value;
				OnPropertyChanged();
			}
		}

		private LocalizedString _subcategory_tooltip;

		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString subcategory_tooltip
		{
			get => this._subcategory_tooltip;
			set
			{
				if (Equals(this._subcategory_tooltip, value))
					return;
				this._subcategory_tooltip = value;
				OnPropertyChanged();
			}
		}

		private NotebookSubCategoryMessage.NotebookEntryStyle? __pbn__entry_type;

		/// <summary>
		/// DefaultValue names NOTEBOOK_EXPANDABLE, the enum's zero, which is also what the getter
		/// returns when nothing is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		[DefaultValue(NotebookSubCategoryMessage.NotebookEntryStyle.NOTEBOOK_EXPANDABLE)]
		public NotebookSubCategoryMessage.NotebookEntryStyle entry_type
		{
			get => this.__pbn__entry_type ?? NotebookSubCategoryMessage.NotebookEntryStyle.NOTEBOOK_EXPANDABLE;
			set
			{
				// Setting NOTEBOOK_EXPANDABLE on an unset field stores it, so the field is in the
				// output.
				if (this.__pbn__entry_type == value)
					return;
				this.__pbn__entry_type = new NotebookSubCategoryMessage.NotebookEntryStyle?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeentry_type() => this.__pbn__entry_type.HasValue;

		/// <summary>
		/// After Resetentry_type, a style set to NOTEBOOK_NUMBERED reads NOTEBOOK_EXPANDABLE again
		/// and is left out when written.
		/// </summary>
		public void Resetentry_type() => this.__pbn__entry_type = new NotebookSubCategoryMessage.NotebookEntryStyle?();

		private uint? __pbn__max_num_entries;

		[global::ProtoBuf.ProtoMember(5)]
		public uint max_num_entries
		{
			get => this.__pbn__max_num_entries ?? 0U;
			set
			{
				// An unset max_num_entries reads 0; assigning 0 then stores it.
				if (this.__pbn__max_num_entries == value)
					return;
				this.__pbn__max_num_entries = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializemax_num_entries() => this.__pbn__max_num_entries.HasValue;

		public void Resetmax_num_entries() => this.__pbn__max_num_entries = new uint?();

		/// <summary>
		/// Get-only list created empty; protobuf-net appends read entries to it, and edits to the
		/// list raise no property-change notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6)]
		public List<NotebookEntryMessage> entries { get; } = new List<NotebookEntryMessage>();

		private uint? __pbn__subcategory_id;

		[global::ProtoBuf.ProtoMember(7)]
		public uint subcategory_id
		{
			// An unset id and an assigned 0 both read 0; only ShouldSerializesubcategory_id
			// distinguishes them.
			get => this.__pbn__subcategory_id ?? 0U;
			set
			{
				if (this.__pbn__subcategory_id == value)
					return;
				this.__pbn__subcategory_id = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializesubcategory_id() => this.__pbn__subcategory_id.HasValue;

		public void Resetsubcategory_id() => this.__pbn__subcategory_id = new uint?();

		private bool? __pbn__is_sortable;

		[global::ProtoBuf.ProtoMember(8)]
		public bool is_sortable
		{
			get => this.__pbn__is_sortable ?? false;
			set
			{
				if (this.__pbn__is_sortable == value)
					return;
				this.__pbn__is_sortable = new bool?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeis_sortable() => this.__pbn__is_sortable.HasValue;

		public void Resetis_sortable() => this.__pbn__is_sortable = new bool?();

		private bool? __pbn__is_new_entry_sortable;

		[global::ProtoBuf.ProtoMember(9)]
		public bool is_new_entry_sortable
		{
			get => this.__pbn__is_new_entry_sortable ?? false;
			set
			{
				// is_new_entry_sortable is independent of is_sortable; each reads false while
				// unset.
				if (this.__pbn__is_new_entry_sortable == value)
					return;
				this.__pbn__is_new_entry_sortable = new bool?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeis_new_entry_sortable() => this.__pbn__is_new_entry_sortable.HasValue;

		public void Resetis_new_entry_sortable() => this.__pbn__is_new_entry_sortable = new bool?();

		/// <summary>
		/// Values 0 to 3 are the wire numbers of the styles; renumbering them changes what existing
		/// data decodes to.
		/// </summary>
		[global::ProtoBuf.ProtoContract()]
		public enum NotebookEntryStyle
		{
			NOTEBOOK_EXPANDABLE = 0,
			NOTEBOOK_NUMBERED = 1,
			NOTEBOOK_ICON_DESCRIPTION = 2,
			NOTEBOOK_EXPANDABLE_SINGLE = 3,
		}
	}
}
