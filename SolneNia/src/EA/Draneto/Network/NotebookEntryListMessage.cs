/*
 * Holds one row of a notebook entry's list: message text, icon and tooltip, plus an optional
 * count, total and new-item flag. The numeric and flag fields sit in nullable backing fields so
 * that only values assigned since creation or the last Reset are written, and their getters hand
 * back 0 or false when unset.
 */
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class NotebookEntryListMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare, so
		/// re-serializing keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private LocalizedString _item_message;

		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString item_message
		{
			get => this._item_message;
			set
			{
				if (Equals(this._item_message, value))
					return;
				this._item_message = value;
				OnPropertyChanged();
			}
		}

		private uint? __pbn__item_count;

		[global::ProtoBuf.ProtoMember(2)]
		public uint item_count
		{
			get => this.__pbn__item_count ?? 0U;
			set
			{
				// The comparison is against the backing field, so assigning 0 to an unset count
				// stores it and it is written.
				if (this.__pbn__item_count == value)
					return;
				this.__pbn__item_count = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeitem_count() => this.__pbn__item_count.HasValue;

		public void Resetitem_count() => this.__pbn__item_count = new uint?();

		private uint? __pbn__item_total;

		/// <summary>
		/// Tags 3 to 6 use the short ProtoMember name through the using directive; it is the same
		/// attribute as the fully qualified one above.
		/// </summary>
		[ProtoMember(3)]
		public uint item_total
		{
			get => this.__pbn__item_total ?? 0U;
			set
			{
				if (this.__pbn__item_total == value)
					return;
				this.__pbn__item_total = new uint?(value);
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// With both set, a count of 3 and a total of 10 are both written; after Resetitem_total
		/// only the count goes out, and item_total reads 0 again.
		/// </summary>
		public bool ShouldSerializeitem_total() => this.__pbn__item_total.HasValue;

		public void Resetitem_total() => this.__pbn__item_total = new uint?();

		private IconInfo _item_icon;

		[ProtoMember(4)]
		public IconInfo item_icon
		{
			get => this._item_icon;
			set
			{
				if (Equals(this._item_icon, value))
					return;
				this._item_icon = value;
				OnPropertyChanged();
			}
		}

		private LocalizedString _item_tooltip;

		[ProtoMember(5)]
		public LocalizedString item_tooltip
		{
			get => this._item_tooltip;
			set
			{
				if (Equals(this._item_tooltip, value))
					return;
				this._item_tooltip = value;
				OnPropertyChanged();
			}
		}

		private bool? __pbn__new_item;

		[ProtoMember(6)]
		public bool new_item
		{
			get => this.__pbn__new_item ?? false;
			set
			{
				if (this.__pbn__new_item == value)
					return;
				this.__pbn__new_item = new bool?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializenew_item() => this.__pbn__new_item.HasValue;

		public void Resetnew_item() => this.__pbn__new_item = new bool?();
	}
}
