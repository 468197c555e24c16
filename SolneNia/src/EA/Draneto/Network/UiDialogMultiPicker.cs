/*
 * Describes a protobuf-net message for a multi-picker: a list of picker items, a list of
 * combined-limit entries, and optional scalar settings under tags 2 to 6. Scalars use nullable
 * backing fields with ShouldSerialize and Reset pairs, so only assigned values are written.
 * Setters raise OnPropertyChanged only when the stored value differs.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogMultiPicker : BRADATOProtoBuf, IExtensible
	{
        /// <summary>
        /// Enum members are written as their numbers, so renumbering one changes how already
        /// encoded data decodes.
        /// </summary>
        [ProtoContract]
        public enum MultiPickerStyle
        {
            DEFAULT = 0,
            PHOTOPAIR_ORGANIZE_DELETE = 1,
            PHOTOPAIR_SELECT = 2
        }

        private IExtension __pbn__extensionData;
        private MultiPickerStyle? __pbn__multi_picker_style;
        private bool? __pbn__multi_picker_selection_equality;
        private LocalizedString __pbn__multi_selection_inequality_tooltip;
        private uint? __pbn__multipicker_filter_type;
        private float? __pbn__multi_picker_items_height;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		/// <summary>
		/// Get-only and created empty, so the serializer adds decoded items to this list and
		/// callers fill it with Add; list edits raise no change notification.
		/// </summary>
		[ProtoMember(1)]
        public List<UiDialogMultiPickerItem> multi_picker_items { get; } = new List<UiDialogMultiPickerItem>();

		[ProtoMember(2)]
		[DefaultValue(MultiPickerStyle.DEFAULT)]
		public MultiPickerStyle multi_picker_style
		{
			get
			{
				return __pbn__multi_picker_style.GetValueOrDefault();
			}
			set
			{
				// The check compares the backing field. On an unset field, assigning DEFAULT
				// therefore stores it, so it is written.
				if (__pbn__multi_picker_style != value)
                {
					__pbn__multi_picker_style = value;
                    OnPropertyChanged("multi_picker_style");
				}
			}
		}

		public bool ShouldSerializemulti_picker_style()
		{
			return __pbn__multi_picker_style.HasValue;
		}

		public void Resetmulti_picker_style()
		{
			__pbn__multi_picker_style = null;
		}

		[ProtoMember(3)]
		public bool multi_picker_selection_equality
		{
			get
			{
				return __pbn__multi_picker_selection_equality.GetValueOrDefault();
			}
			set
			{
				if (__pbn__multi_picker_selection_equality != value)
				{
					__pbn__multi_picker_selection_equality = value;
                    OnPropertyChanged("multi_picker_selection_equality");
				}
			}
		}

		public bool ShouldSerializemulti_picker_selection_equality()
		{
			return __pbn__multi_picker_selection_equality.HasValue;
		}

		public void Resetmulti_picker_selection_equality()
		{
			__pbn__multi_picker_selection_equality = null;
		}

		[ProtoMember(4)]
		public LocalizedString multi_selection_inequality_tooltip
		{
			get
			{
				return __pbn__multi_selection_inequality_tooltip;
			}
			set
			{
				if (!object.Equals(__pbn__multi_selection_inequality_tooltip, value))
				{
					__pbn__multi_selection_inequality_tooltip = value;
                    OnPropertyChanged("multi_selection_inequality_tooltip");
				}
			}
		}

		[ProtoMember(5)]
		public uint multipicker_filter_type
		{
			get
			{
				return __pbn__multipicker_filter_type.GetValueOrDefault();
			}
			set
			{
				if (__pbn__multipicker_filter_type != value)
				{
					__pbn__multipicker_filter_type = value;
                    OnPropertyChanged("multipicker_filter_type");
				}
			}
		}

		/// <summary>
		/// Checks presence only, so a filter type set to 0 is sent while an unset one is left out.
		/// </summary>
		public bool ShouldSerializemultipicker_filter_type()
		{
			return __pbn__multipicker_filter_type.HasValue;
		}

		public void Resetmultipicker_filter_type()
		{
			__pbn__multipicker_filter_type = null;
		}

		[ProtoMember(6)]
		public float multi_picker_items_height
		{
			get
			{
				return __pbn__multi_picker_items_height.GetValueOrDefault();
			}
			set
			{
				// Float comparison: once NaN is stored, NaN != NaN is true, so every further NaN
				// assignment notifies again, whereas assigning 1.5 twice notifies only once.
				if (__pbn__multi_picker_items_height != value)
				{
					__pbn__multi_picker_items_height = value;
                    OnPropertyChanged("multi_picker_items_height");
				}
			}
		}

		public bool ShouldSerializemulti_picker_items_height()
		{
			return __pbn__multi_picker_items_height.HasValue;
		}

		public void Resetmulti_picker_items_height()
		{
			__pbn__multi_picker_items_height = null;
		}

		/// <summary>
		/// Tag 7 follows the same rules as multi_picker_items: never null, filled in place, and
		/// emptied by the caller rather than replaced.
		/// </summary>
		[ProtoMember(7)]
		public List<UIDialogMultiPickerCombinedLimitsData> combined_limits_datas { get; } = new List<UIDialogMultiPickerCombinedLimitsData>();
	}
}
