/*
 * Describes one notebook entry: text, icon, tooltip, a list description, hover metadata, an id,
 * sort flags and a repeated list of NotebookEntryListMessage rows. Message-typed fields are plain
 * references compared with static object.Equals, while scalar fields keep presence in nullable
 * backing fields and pair with ShouldSerialize and Reset methods that protobuf-net calls to decide
 * whether to write them. Each setter raises OnPropertyChanged only when the stored value changes.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class NotebookEntryMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private LocalizedString _entry_message;

		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString entry_message
		{
			get => this._entry_message;
			set
			{
				if (Equals(this._entry_message, value))
					return;
				this._entry_message = value;
				OnPropertyChanged();
			}
		}

		private IconInfo _entry_icon;

		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo entry_icon
		{
			get => this._entry_icon;
			set
			{
				if (Equals(this._entry_icon, value))
					return;
				this._entry_icon = value;
				OnPropertyChanged();
			}
		}

		private LocalizedString _entry_tooltip;

		[global::ProtoBuf.ProtoMember(3)]
		public LocalizedString entry_tooltip
		{
			get => this._entry_tooltip;
			set
			{
				if (Equals(this._entry_tooltip, value))
					return;
				this._entry_tooltip = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Get-only and created empty, so protobuf-net appends deserialized rows to this instance;
		/// an empty list puts nothing on the wire, and edits to its contents raise no notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4)]
		public List<NotebookEntryListMessage> entry_list { get; } = new List<NotebookEntryListMessage>();

		private bool? __pbn__new_entry;

		/// <summary>
		/// DefaultValue(true) matches the getter: an unset or reset new_entry reads true, not
		/// false, and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5)]
		[DefaultValue(true)]
		public bool new_entry
		{
			get => this.__pbn__new_entry ?? true;
			set
			{
				// Assigning true or false to an unset field stores it, so it gets written.
				if (this.__pbn__new_entry == value)
					return;
				this.__pbn__new_entry = new bool?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializenew_entry() => this.__pbn__new_entry.HasValue;

		/// <summary>
		/// Resetnew_entry returns the getter to true, so an entry reset after being set false reads
		/// as new again.
		/// </summary>
		public void Resetnew_entry() => this.__pbn__new_entry = new bool?();

		private LocalizedString _entry_list_description;

		[global::ProtoBuf.ProtoMember(6)]
		public LocalizedString entry_list_description
		{
			get => this._entry_list_description;
			set
			{
				if (Equals(this._entry_list_description, value))
					return;
				this._entry_list_description = value;
				OnPropertyChanged();
			}
		}

		private UiObjectMetadata _entry_metadata_hovertip;

		[global::ProtoBuf.ProtoMember(7)]
		public UiObjectMetadata entry_metadata_hovertip
		{
			get => this._entry_metadata_hovertip;
			set
			{
				// Static object.Equals counts two nulls as equal, so assigning null to an
				// already-null hovertip raises no notification.
				if (Equals(this._entry_metadata_hovertip, value))
					return;
				this._entry_metadata_hovertip = value;
				OnPropertyChanged();
			}
		}

		private uint? __pbn__entry_id;

		[global::ProtoBuf.ProtoMember(8)]
		public uint entry_id
		{
			// An unset id reads 0, the same as an assigned 0; only ShouldSerializeentry_id tells
			// the two apart.
			get => this.__pbn__entry_id ?? 0U;
			set
			{
				if (this.__pbn__entry_id == value)
					return;
				this.__pbn__entry_id = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeentry_id() => this.__pbn__entry_id.HasValue;

		public void Resetentry_id() => this.__pbn__entry_id = new uint?();

		private bool? __pbn__is_sortable;

		[global::ProtoBuf.ProtoMember(9)]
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

		private bool? __pbn__is_new_item_sortable;

		[global::ProtoBuf.ProtoMember(10)]
		public bool is_new_item_sortable
		{
			get => this.__pbn__is_new_item_sortable ?? false;
			set
			{
				if (this.__pbn__is_new_item_sortable == value)
					return;
				this.__pbn__is_new_item_sortable = new bool?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeis_new_item_sortable() => this.__pbn__is_new_item_sortable.HasValue;

		public void Resetis_new_item_sortable() => this.__pbn__is_new_item_sortable = new bool?();
	}
}
