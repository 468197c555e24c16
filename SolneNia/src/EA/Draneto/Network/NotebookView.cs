/*
 * Is the root of the notebook tree: a repeated list of categories, each holding subcategories that
 * hold entries and their list rows, plus the indices of the selected category and subcategory. The
 * indices are optional scalars whose presence is tracked, so protobuf-net writes them only after
 * assignment, and they read 0 otherwise.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
	[global::ProtoBuf.ProtoContract()]
	public class NotebookView : BRADATOProtoBuf, global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension __pbn__extensionData;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		[global::ProtoBuf.ProtoMember(1)]
		public List<NotebookCategoryMessage> categories { get; } = new List<NotebookCategoryMessage>();

		private uint? __pbn__selected_category_index;

		/// <summary>
		/// An unset index reads 0, the first category, just like an assigned 0; with 3 categories
		/// the usable positions are 0, 1 and 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2)]
		public uint selected_category_index
		{
			get => this.__pbn__selected_category_index ?? 0U;
			set
			{
				if (this.__pbn__selected_category_index == value)
					return;
				this.__pbn__selected_category_index = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeselected_category_index() => this.__pbn__selected_category_index.HasValue;

		public void Resetselected_category_index() => this.__pbn__selected_category_index = new uint?();

		private uint? __pbn__selected_subcategory_index;

		[global::ProtoBuf.ProtoMember(3)]
		public uint selected_subcategory_index
		{
			get => this.__pbn__selected_subcategory_index ?? 0U;
			set
			{
				if (this.__pbn__selected_subcategory_index == value)
					return;
				this.__pbn__selected_subcategory_index = new uint?(value);
				OnPropertyChanged();
			}
		}

		public bool ShouldSerializeselected_subcategory_index() => this.__pbn__selected_subcategory_index.HasValue;

		public void Resetselected_subcategory_index() => this.__pbn__selected_subcategory_index = new uint?();
	}
}
