using System.ComponentModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Tags
{
    /// <summary>
    /// Represents an entry of a tag.
    /// </summary>
    public class Tag : Serializable, ITagItem
    {
        private TagCategory category;
        private TagValue tag_value;

        /// <summary>
        /// Constructor.
        /// </summary>
        public Tag() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="category">The category if the tag.</param>
        /// <param name="tag_value">The value of the tag.</param>
        public Tag(TagCategory category, TagValue tag_value)
        {
            this.category = category;
            this.tag_value = tag_value;
        }

        /// <summary>
        /// Gets or sets the value of the tag.
        /// </summary>
        public TagValue TagValue
        {
            get
            {
                return tag_value;
            }
            set
            {
                if (value == tag_value)
                    return;

                tag_value = value;
                OnPropertyChanged(nameof(TagValueNumber));
                // ITagItem.Tag is implemented explicitly, so it is named by its
                // interface-qualified name. This string lets views bound through the interface
                // refresh too.
                OnPropertyChanged("SolneNia.Data.IO.Tags.ITagItem.Tag");
                OnPropertyChanged(nameof(TagValue));
            }
        }

        /// <summary>
        /// Gets or sets the value of the tag as a number.
        /// </summary>
        [Description("Tag value as a number.")]
        public uint? TagValueNumber
        {
            get
            {
                return (uint)tag_value;
            }
            set
            {
                if (TagValueNumber == value)
                    return;

                // Null is stored as 0. When the value is already 0, no event is raised.
                var newValue = value.GetValueOrDefault();

                if (newValue == (uint)tag_value)
                    return;

                tag_value = (TagValue)newValue;
                OnPropertyChanged(nameof(TagValueNumber));
                OnPropertyChanged(nameof(TagValue));
            }
        }

        /// <summary>
        /// Gets or sets the category of the tag as a number.
        /// </summary>
        [Description("Tag category as a number.")]
        public uint? CategoryNumber
        {
            get
            {
                return (uint)category;
            }
            set
            {
                if (CategoryNumber == value)
                    return;

                var newValue = value.GetValueOrDefault();

                if (newValue == (uint)category)
                    return;

                // Both the number and the enum property are notified, whichever one was set.
                category = (TagCategory)newValue;
                OnPropertyChanged(nameof(CategoryNumber));
                OnPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Gets or sets the category of the tag.
        /// </summary>
        public TagCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                if (value == category)
                    return;

                category = value;
                OnPropertyChanged(nameof(CategoryNumber));
                OnPropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// The interface's Tag is served by TagValue.
        /// </summary>
        TagValue ITagItem.Tag => TagValue;

        /// <summary>
        /// Reads the category and the value of the tag from a stream.
        /// </summary>
        /// <param name="stream">The stream to read from.</param>
        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // The layout is two 16-bit numbers, category first, then value, and Write keeps the
            // same order. Fields are set directly, so no change events are raised after a read.
            category = (TagCategory)s.ReadUInt16();
            tag_value = (TagValue)s.ReadUInt16();
        }

        /// <summary>
        /// Writes the category and the value of the tag into a stream.
        /// </summary>
        /// <param name="stream">The stream to which you are writing.</param>
        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // The ushort casts keep only the low 16 bits, so a value of 65541 is written as 5 and
            // reads back as 5.
            s.Write((ushort)category);
            s.Write((ushort)tag_value);
        }

        /// <summary>
        /// Returns a friendly name of the tag.
        /// </summary>
        public override string ToString() => $"{Category}: {TagRepository.Instance.GetName(TagValue)}";
    }
}
