using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using EA.Draneto.CAS;
using SolneNia.Shared;

namespace EA.Draneto.Network
{
    #region Components

    /// <summary>
    /// One book as sent over the wire: pages (field 1) and tabs (field 4) are repeated, style and
    /// context optional. Field numbers identify each member in stored data, so changing or reusing
    /// one makes existing data read back into the wrong member.
    /// </summary>
    [ProtoContract]
    public class BookView : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Members are written as their integer value, so renumbering one changes how stored books
        /// read back.
        /// </summary>
        [ProtoContract]
        public enum BookDisplayStyle : int
        {
            DEFAULT = 0,
            WITCH = 1,
        }

        /// <summary>
        /// Holds wire fields this class does not declare, so they are written back out on
        /// re-serialization instead of being dropped.
        /// </summary>
        private IExtension _ExtensionData;
        /// <summary>
        /// Null means never set or read. The getter still reports DEFAULT, but only a non-null
        /// value counts as present for ShouldSerializestyle.
        /// </summary>
        private BookDisplayStyle? _Style;
        private string _Context;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BookDisplayStyle.DEFAULT)]
        public BookDisplayStyle style
        {
            get => _Style ?? BookDisplayStyle.DEFAULT;
            set
            {
                // Compares the backing field, so assigning DEFAULT to an unset style stores it,
                // raises a change and makes the field present.
                if (_Style == value)
                {
                    return;
                }

                _Style = value;
                OnPropertyChanged(nameof(style));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializestyle() => _Style != null;

        /// <summary>
        /// Clears presence without raising a change notification, so listeners are not told the
        /// value has fallen back to DEFAULT.
        /// </summary>
        public void Resetstyle() => _Style = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"context", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string context
        {
            // Callers never receive null from the getter, but a null backing field still means the
            // field is absent.
            get { return _Context ?? ""; }
            set
            {
                // This compares the backing field rather than the getter. Assigning "" to an unset
                // context stores it, raises a change and makes the field present. Assigning null to
                // a set context clears presence and also notifies. Ordinal comparison is
                // case-sensitive, so "Abc" to "abc" counts as a change.
                if (string.Equals(_Context, value, global::System.StringComparison.Ordinal))
                {
                    return;
                }
                _Context = value;
                OnPropertyChanged(nameof(context));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializecontext() => _Context != null;

        /// <summary>
        /// Raises no notification, so listeners keep the last value they were told about even
        /// though the getter now returns "".
        /// </summary>
        public void Resetcontext() => _Context = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"pages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BookPageMessage> pages { get; } = new List<BookPageMessage>();

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"tabs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BookTabMessage> tabs { get; } = new List<BookTabMessage>();
    }

    /// <summary>
    /// One category shown on a book page. Members without a nullable backing field (name, icon,
    /// texts, new_entries) have no ShouldSerialize method; for those, null is the absent state.
    /// </summary>
    [ProtoContract]
    public class BookCategoryMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension _ExtensionData;
        private LocalizedString _Name;
        private ResourceKey _Icon;
        private LocalizedString _Tooltip_Text;
        private LocalizedString _Progress_Title;
        private LocalizedString _Progress_Text;
        private ulong[] _New_Entries;
        /// <summary>
        /// Unset reads as 0, the same as an explicit first page of 0; only
        /// ShouldSerializefirst_page_index tells the two apart.
        /// </summary>
        private uint? _First_Page_index;
        private uint? _Progress;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"first_page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint first_page_index
        {
            get => _First_Page_index ?? 0u;
            set
            {
                // Assigning 0 to an unset index stores it, so it becomes an explicit 0.
                if (_First_Page_index == value)
                {
                    return;
                }

                _First_Page_index = value;
                OnPropertyChanged(nameof(first_page_index));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializefirst_page_index() => _First_Page_index != null;

        /// <summary>
        /// Clears presence without a change notification.
        /// </summary>
        public void Resetfirst_page_index() => _First_Page_index = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString name
        {
            get { return _Name; }
            set
            {
                // Static object.Equals returns true for two nulls and false when only one side is
                // null. Otherwise the result rests on LocalizedString's own Equals, which decides
                // whether a copy with equal content raises a change.
                if (Equals(_Name, value))
                {
                    return;
                }
                _Name = value;
                OnPropertyChanged(nameof(name));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResourceKey icon
        {
            get { return _Icon; }
            set
            {
                if (Equals(_Icon, value))
                {
                    return;
                }
                _Icon = value;
                OnPropertyChanged(nameof(icon));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"tooltip_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString tooltip_text
        {
            get { return _Tooltip_Text; }
            set
            {
                if (Equals(_Tooltip_Text, value))
                {
                    return;
                }
                _Tooltip_Text = value;
                OnPropertyChanged(nameof(tooltip_text));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint progress
        {
            // Unset progress reads as 0, indistinguishable through the getter from an explicit 0.
            get => _Progress ?? 0u;
            set
            {
                if (_Progress == value)
                {
                    return;
                }

                _Progress = value;
                OnPropertyChanged(nameof(progress));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializeprogress() => _Progress != null;

        public void Resetprogress() => _Progress = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"progress_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString progress_title
        {
            get { return _Progress_Title; }
            set
            {
                if (Equals(_Progress_Title, value))
                {
                    return;
                }
                _Progress_Title = value;
                OnPropertyChanged(nameof(progress_title));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"progress_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString progress_text
        {
            get { return _Progress_Text; }
            set
            {
                if (Equals(_Progress_Text, value))
                {
                    return;
                }
                _Progress_Text = value;
                OnPropertyChanged(nameof(progress_text));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"new_entries", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong[] new_entries
        {
            get { return _New_Entries; }
            set
            {
                // For arrays Equals compares references. A new array holding the same ids still
                // raises a change, while editing elements of the current array in place raises
                // none.
                if (Equals(_New_Entries, value))
                {
                    return;
                }
                _New_Entries = value;
                OnPropertyChanged(nameof(new_entries));
            }
        }
    }

    /// <summary>
    /// One entry inside a book page. The id and the two enum or flag fields track presence through
    /// nullable backing fields; the text and icon members use null for absent.
    /// </summary>
    [ProtoContract]
    public class BookEntryMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension _ExtensionData;
        private ulong? _Id;
        private LocalizedString _Name;
        private LocalizedString _Description;
        private ResourceKey _Icon;
        private LocalizedString _Subtext_Title;
        private LocalizedString _Subtext;
        private LocalizedString _Tooltip_Text;
        private BookCategoryDisplayType? _Category_Type;
        private uint? _Status_Flags;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong id
        {
            // Unset id reads as 0, so 0 cannot be told from a real id of 0 without
            // ShouldSerializeid.
            get => _Id ?? 0;
            set
            {
                if (_Id == value)
                {
                    return;
                }

                _Id = value;
                OnPropertyChanged(nameof(id));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializeid() => _Id != null;

        public void Resetid() => _Id = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString name
        {
            get { return _Name; }
            set
            {
                if (Equals(_Name, value))
                {
                    return;
                }
                _Name = value;
                OnPropertyChanged(nameof(name));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString description
        {
            get { return _Description; }
            set
            {
                if (Equals(_Description, value))
                {
                    return;
                }
                _Description = value;
                OnPropertyChanged(nameof(description));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResourceKey icon
        {
            get { return _Icon; }
            set
            {
                if (Equals(_Icon, value))
                {
                    return;
                }
                _Icon = value;
                OnPropertyChanged(nameof(icon));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"subtext_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString subtext_title
        {
            get { return _Subtext_Title; }
            set
            {
                if (Equals(_Subtext_Title, value))
                {
                    return;
                }
                _Subtext_Title = value;
                OnPropertyChanged(nameof(subtext_title));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"subtext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString subtext
        {
            get { return _Subtext; }
            set
            {
                if (Equals(_Subtext, value))
                {
                    return;
                }
                _Subtext = value;
                OnPropertyChanged(nameof(subtext));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"tooltip_text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString tooltip_text
        {
            get { return _Tooltip_Text; }
            set
            {
                if (Equals(_Tooltip_Text, value))
                {
                    return;
                }
                _Tooltip_Text = value;
                OnPropertyChanged(nameof(tooltip_text));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"category_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BookCategoryDisplayType.DEFAULT)]
        public BookCategoryDisplayType category_type
        {
            // Reads as DEFAULT when unset; assigning DEFAULT then stores it and makes the field
            // present.
            get => _Category_Type ?? BookCategoryDisplayType.DEFAULT;
            set
            {
                if (_Category_Type == value)
                {
                    return;
                }

                _Category_Type = value;
                OnPropertyChanged(nameof(category_type));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializecategory_type() => _Category_Type != null;

        public void Resetcategory_type() => _Category_Type = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"status_flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint status_flags
        {
            // Flags read as 0 when unset; as with the other value fields, writing 0 to an unset
            // field makes it present.
            get => _Status_Flags ?? 0u;
            set
            {
                if (_Status_Flags == value)
                {
                    return;
                }

                _Status_Flags = value;
                OnPropertyChanged(nameof(status_flags));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializestatus_flags() => _Status_Flags != null;

        public void Resetstatus_flags() => _Status_Flags = null;
    }

    /// <summary>
    /// One page of a book. categories and entries are get-only lists created with the object, so
    /// they are never null. protobuf-net adds deserialized items into them, and adding or removing
    /// items raises no property change.
    /// </summary>
    [ProtoContract]
    public class BookPageMessage : BRADATOProtoBuf, IExtensible
    {
        /// <summary>
        /// Page type enumeration that defines the kind of the page.
        /// </summary>
        [ProtoContract]
        public enum BookPageType : int
        {
            /// <summary>
            /// BLANK is 0 and also the getter's fallback, so a page with no type on the wire reads
            /// as BLANK.
            /// </summary>
            BLANK = 0,
            FRONT = 1,
            CATEGORY_LIST = 2,
            CATEGORY_FRONT = 3,
            CATEGORY = 4,
        }

        private IExtension _ExtensionData;
        private BookPageType? _Type;
        private LocalizedString _Title;
        private LocalizedString _Description;
        private ResourceKey _Icon;
        private BookCategoryDisplayType? _Category_Type;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BookPageType.BLANK)]
        public BookPageType type
        {
            get => _Type ?? BookPageType.BLANK;
            set
            {
                // Assigning BLANK to an unset type stores it, so it is present.
                if (_Type == value)
                {
                    return;
                }

                _Type = value;
                OnPropertyChanged(nameof(type));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializetype() => _Type != null;

        public void Resettype() => _Type = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString title
        {
            get { return _Title; }
            set
            {
                if (Equals(_Title, value))
                {
                    return;
                }
                _Title = value;
                OnPropertyChanged(nameof(title));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public LocalizedString description
        {
            get { return _Description; }
            set
            {
                if (Equals(_Description, value))
                {
                    return;
                }
                _Description = value;
                OnPropertyChanged(nameof(description));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public ResourceKey icon
        {
            get { return _Icon; }
            set
            {
                if (Equals(_Icon, value))
                {
                    return;
                }
                _Icon = value;
                OnPropertyChanged(nameof(icon));
            }
        }

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"category_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(BookCategoryDisplayType.DEFAULT)]
        public BookCategoryDisplayType category_type
        {
            get => _Category_Type ?? BookCategoryDisplayType.DEFAULT;
            set
            {
                if (_Category_Type == value)
                {
                    return;
                }

                _Category_Type = value;
                OnPropertyChanged(nameof(category_type));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializecategory_type() => _Category_Type != null;

        public void Resetcategory_type() => _Category_Type = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, Name = @"categories", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BookCategoryMessage> categories { get; } = new List<BookCategoryMessage>();

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name = @"entries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BookEntryMessage> entries { get; } = new List<BookEntryMessage>();
    }

    /// <summary>
    /// A tab pointing into the book's pages.
    /// </summary>
    [ProtoContract]
    public class BookTabMessage : BRADATOProtoBuf, IExtensible
    {
        private IExtension _ExtensionData;
        private IconInfo _Icon_Info;
        private uint? _First_Page_index;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref _ExtensionData, createIfMissing);

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"first_page_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint first_page_index
        {
            // 0 both when unset and for an explicit first page of 0; use
            // ShouldSerializefirst_page_index to tell them apart.
            get => _First_Page_index ?? 0u;
            set
            {
                if (_First_Page_index == value)
                {
                    return;
                }

                _First_Page_index = value;
                OnPropertyChanged(nameof(first_page_index));
            }
        }

        /// <summary>
        /// Whether this value should be serialized or not.
        /// </summary>
        public bool ShouldSerializefirst_page_index() => _First_Page_index != null;

        public void Resetfirst_page_index() => _First_Page_index = null;

        /// <summary>
        /// This value is auto-assigned by Protocol Buffer
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"icon_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public IconInfo icon_info
        {
            // Null when absent; IconInfo has no presence flag beyond that.
            get { return _Icon_Info; }
            set
            {
                if (Equals(_Icon_Info, value))
                {
                    return;
                }
                _Icon_Info = value;
                OnPropertyChanged(nameof(icon_info));
            }
        }
    }

    #endregion
}
