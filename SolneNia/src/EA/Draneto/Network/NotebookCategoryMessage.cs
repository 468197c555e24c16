/*
 * Models one notebook category: a name, icon and description, an enum_name string, and a repeated
 * list of subcategory messages that protobuf-net fills in place when reading. Message-typed
 * setters compare with static object.Equals and notify only when the value differs, and enum_name
 * tracks whether it was set so that protobuf-net leaves it out otherwise.
 */
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class NotebookCategoryMessage : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		private LocalizedString _category_name;

		[global::ProtoBuf.ProtoMember(1)]
		public LocalizedString category_name
		{
			get => this._category_name;
			set
			{
				if (Equals(this._category_name, value))
					return;
				this._category_name = value;
				OnPropertyChanged();
			}
		}

		private IconInfo _category_icon;

		[global::ProtoBuf.ProtoMember(2)]
		public IconInfo category_icon
		{
			get => this._category_icon;
			set
			{
				if (Equals(this._category_icon, value))
					return;
				this._category_icon = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Get-only and created empty: callers add to it rather than replace it, and changes to its
		/// contents raise no property-change notification.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3)]
		public List<NotebookSubCategoryMessage> subcategories { get; } = new List<NotebookSubCategoryMessage>();

		private LocalizedString _category_description;

		[global::ProtoBuf.ProtoMember(4)]
		public LocalizedString category_description
		{
			get => this._category_description;
			set
			{
				if (Equals(this._category_description, value))
					return;
				this._category_description = value;
				OnPropertyChanged();
			}
		}

		private string __pbn__enum_name;

		[global::ProtoBuf.ProtoMember(5)]
		[DefaultValue("")]
		public string enum_name
		{
			get => this.__pbn__enum_name ?? "";
			set
			{
				// Reads "" while unset, yet assigning "" still stores it because "" and null
				// differ under ordinal comparison, and ShouldSerializeenum_name then writes the
				// empty string.
				if (string.Equals(this.__pbn__enum_name, value, System.StringComparison.Ordinal))
					return;
				this.__pbn__enum_name = value;
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeenum_name() => this.__pbn__enum_name != null;

		public void Resetenum_name() => this.__pbn__enum_name = null;
	}
}
