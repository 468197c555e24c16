/*
 * Wire message for one entry of a multi-picker: a nested picker payload, its id, two tooltip
 * strings and a header flag. Message and string members are stored by reference and have no
 * ShouldSerialize method, while picker_id and show_header track presence through nullable fields.
 */
using ProtoBuf;
using System.Collections.Generic;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    [ProtoContract]
    public class UiDialogMultiPickerItem : BRADATOProtoBuf, IExtensible
	{
		private IExtension __pbn__extensionData;
		private UiDialogPicker __pbn__picker_data;
		private uint? __pbn__picker_id;
		private LocalizedString __pbn__disabled_tooltip;
		private LocalizedString __pbn__max_selected_tooltip;
		private bool? __pbn__show_header;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
		}

		[ProtoMember(1)]
		public UiDialogPicker picker_data
		{
			get
			{
				return __pbn__picker_data;
			}
			set
			{
				// This goes through object.Equals, so whether an equal but distinct UiDialogPicker
				// counts as a change depends on that type's Equals.
				if (!object.Equals(__pbn__picker_data, value))
				{
					__pbn__picker_data = value;

                    OnPropertyChanged("picker_data");
				}
			}
		}

		[ProtoMember(2)]
		public uint picker_id
		{
			get
			{
				return __pbn__picker_id.GetValueOrDefault();
			}
			set
			{
				// Assigning 0 to an unset picker_id stores it, so zero is written.
				if (__pbn__picker_id != value)
				{
					__pbn__picker_id = value;
                    
                    OnPropertyChanged("picker_id");
                }
            }
		}

		public bool ShouldSerializepicker_id()
		{
			// After Resetpicker_id this returns false again and the getter falls back to 0.
			return __pbn__picker_id.HasValue;
		}

		public void Resetpicker_id()
		{
			__pbn__picker_id = null;
		}

		[ProtoMember(3)]
		public LocalizedString disabled_tooltip
		{
			get
			{
				return __pbn__disabled_tooltip;
			}
			set
			{
				if (!object.Equals(__pbn__disabled_tooltip, value))
				{
					__pbn__disabled_tooltip = value;

                    OnPropertyChanged("disabled_tooltip");
                }
            }
		}

		[ProtoMember(4)]
		public LocalizedString max_selected_tooltip
		{
			get
			{
				return __pbn__max_selected_tooltip;
			}
			set
			{
				if (!object.Equals(__pbn__max_selected_tooltip, value))
				{
					__pbn__max_selected_tooltip = value;

                    OnPropertyChanged("max_selected_tooltip");
				}
			}
		}

		[ProtoMember(5)]
		public bool show_header
		{
			get
			{
				return __pbn__show_header.GetValueOrDefault();
			}
			set
			{
				// An unset flag reads false but still differs from false here, so the first
				// show_header = false stores and notifies.
				if (__pbn__show_header != value)
				{
					__pbn__show_header = value;
                    OnPropertyChanged("show_header");
				}
			}
		}

		public bool ShouldSerializeshow_header()
		{
			return __pbn__show_header.HasValue;
		}

		public void Resetshow_header()
		{
			// Raises no change notification.
			__pbn__show_header = null;
		}
	}
}
