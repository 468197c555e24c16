using System.ComponentModel;

namespace SolneNia.Data.IO.Tags
{
    /// <summary>
    /// Represents an entry of a tag (without a category).
    /// </summary>
    public class TagEntry : INotifyPropertyChanged, ITagItem
    {
        private TagValue _tag;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TagEntry() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tag">The value of the tag.</param>
        public TagEntry(uint tag) : this((TagValue)tag) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tag">The value of the tag.</param>
        public TagEntry(TagValue tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// Gets or sets the value of the tag.
        /// </summary>
        public uint? TagValue
        {
            // The backing value is never null, so the getter always returns a number.
            get => (uint)_tag;

            set
            {
                // A null value never equals the current number, so it falls through and is stored
                // as 0. If the tag is already 0, nothing is raised.
                if (TagValue == value)
                    return;

                var newValue = value.GetValueOrDefault();

                if (newValue == (uint)_tag)
                    return;

                _tag = (TagValue)newValue;
                // Both names are raised because views may bind to either the enum or the number.
                OnPropertyChanged(nameof(Tag));
                OnPropertyChanged(nameof(TagValue));
            }
        }

        /// <summary>
        /// PropertyChanged event handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the value of the tag.
        /// </summary>
        public TagValue Tag
        {
            get => _tag;

            set
            {
                if (value == _tag)
                    return;

                _tag = value;
                OnPropertyChanged(nameof(Tag));
                OnPropertyChanged(nameof(TagValue));
            }
        }

        /// <summary>
        /// An entry without a category always reports None.
        /// </summary>
        TagCategory ITagItem.Category => TagCategory.None;

        /// <summary>
        /// Invokes <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">Name of the property changed.</param>
        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        /// <summary>
        /// Returns a friendly name of the tag.
        /// </summary>
        public override string ToString() => TagRepository.Instance.GetName(Tag);
    }
}
