/*
 * View models for a tag editor. Each category holds tag view models, and a tag's checked state is
 * read from and written to the tag list of the manager's selected swatch. A change on a swatch is
 * reported through the category's OnTagChanged, which raises TagChanged. A category holds its
 * manager only weakly and listens to the manager and to language changes until Dispose is called.
 * Picking an available tag adds it to the selected swatch, and the "other" category rebuilds its
 * lists from the tag repository, keeping only tags that no other category owns. The apply-all
 * commands copy tag state from the selected swatch onto other swatches.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Tags;
using SolneNia.Resources;

namespace SolneNia.ViewModels
{
	public class TagEditorCategory : ViewModelBase, IDisposable, ITagEditorCategory
    {
        /// <summary>
        /// Held weakly, so Manager returns null once the manager has been collected; Dispose checks
        /// for that before unsubscribing.
        /// </summary>
        private readonly WeakReference _manager;
        private readonly string localization_key;
        private ObservableCollection<ITagViewModel> tags;

        private bool _isExpanded;
		private bool _hasAvailableTags;
		private IList<TagValue> _availableTags = new ObservableCollection<TagValue>();
		private TagValue? _selectedAvailableTag;
		private string _tagFilter;

        public TagEditorCategory(ITagManager _manager, TagCategory category, string localization_key)
        {
            this._manager = new WeakReference(_manager);
            this.Category = category;
            this.localization_key = localization_key;
            tags = new ObservableCollection<ITagViewModel>();
            ApplyAllCommand = new GenericUserCommand(ApplyAllExecute);

            // Both handlers stay attached until Dispose removes them.
            Manager.PropertyChanged += OnManagerOnPropertyChanged;
            Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
        }

		#region Implementation of IDisposable

        public void Dispose()
        {
            Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;

            // Each disposable tag view model is disposed, and then tags is set to null, so a
            // second Dispose skips this block; after disposal Tags returns null.
            if (tags != null)
            {
                foreach (IDisposable tag in tags.OfType<IDisposable>())
                {
                    tag.Dispose();
                }

                tags = null;
            }

            if (Manager != null)
            {
                Manager.PropertyChanged -= OnManagerOnPropertyChanged;
            }
        }

        #endregion

		#region Properties
		public IList<TagValue> AvailableTags
		{
			get
			{
				return _availableTags;
			}

			set
            {
                // Replacing the list also raises FilteredAvailableTags, because that property is
                // computed from this list on every read.
                if (Equals(_availableTags, value))
                {
                    return;
                }
                _availableTags = value;
                IsChanged = true;

                OnPropertyChanged(nameof(FilteredAvailableTags));
                OnPropertyChanged(nameof(AvailableTags));
            }
		}

        /// <summary>
        /// Command used to apply all selected tags in a category to all other swatches of the manager.
        /// </summary>
        public ICommand ApplyAllCommand { get; }

        /// <summary>
        /// Reference to the <see cref="ITagManager"/> that this view model is part of.
        /// </summary>
        public ITagManager Manager => _manager.Target as ITagManager;

        /// <summary>
        /// <see cref="TagCategory"/> that this view model is managing.
        /// </summary>
        public TagCategory Category { get; }

        public string LocalizedName => Localization.Get(localization_key);
        public IList<ITagViewModel> Tags => tags;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                IsChanged = true;

                OnPropertyChanged(nameof(IsExpanded));
            }
        }

		public bool HasAvailableTags
		{
			get { return _hasAvailableTags; }
			set
			{
				if (_hasAvailableTags == value)
				{
					return;
				}
				_hasAvailableTags = value;
				IsChanged = true;

				OnPropertyChanged(nameof(HasAvailableTags));
			}
		}

		public IEnumerable<TagValue> FilteredAvailableTags
		{
			get
			{
				// A null or whitespace filter returns the whole list. Otherwise the filter keeps
				// tags whose string form contains it, ignoring case; for example, the filter "ab"
				// keeps a tag whose string is "xAbz".
				if (!string.IsNullOrWhiteSpace(TagFilter))
				{
					return AvailableTags.Where(x => x.ToString().Contains(TagFilter, StringComparison.InvariantCultureIgnoreCase));
				}
				return AvailableTags;
			}
		}

		public TagValue? SelectedAvailableTag
		{
			get { return _selectedAvailableTag; }
			set
            {
                // Nullable.Equals compares both HasValue and the value, so setting null when the
                // value is already null returns early and raises nothing.
                if (Nullable.Equals(_selectedAvailableTag, value))
                {
                    return;
                }
                _selectedAvailableTag = value;
                IsChanged = true;

                OnPropertyChanged(nameof(SelectedAvailableTag));
            }
		}

        public string TagFilter
        {
            get { return _tagFilter; }
            set
            {
                // The comparison is ordinal, so a change in case alone still counts as a change
                // and refreshes the filtered list.
                if (string.Equals(_tagFilter, value, StringComparison.Ordinal))
                {
                    return;
                }
                _tagFilter = value;
                IsChanged = true;

                OnPropertyChanged(nameof(FilteredAvailableTags));
                OnPropertyChanged(nameof(TagFilter));
            }
        }
        #endregion

        public event EventHandler<UpdateCatalogEventArgs> TagChanged;

        /// <summary>
        /// Expands the category if any tag has <see cref="ITagViewModel.IsChecked"/> set to true.
        /// </summary>
        public void DefaultExpanded()
        {
            // The category collapses when no tag is checked, and also when Tags is empty.
            IsExpanded = Tags.Any(x => x.IsChecked);
        }

        public virtual void OnTagChanged(ISwatchResource swatchresource)
        {
            TagChanged?.Invoke(this, new UpdateCatalogEventArgs(swatchresource));
            // Raising Tags makes bindings re-read the collection after any swatch change.
            OnPropertyChanged(nameof(Tags));
        }

        public virtual void AddTag(TagValue tagValue)
		{
			// The tag is written to the selected swatch first. Because the swatch already has the
			// tag, the IsChecked initializer below finds nothing to change and raises no second
			// TagChanged.
			ITagList selected = Manager.SelectedSwatch as ITagList;
			selected?.AddTag(tagValue, Category);

			TagViewModel tagViewModel = new TagViewModel(this, tagValue, tagValue.ToString()) { IsChecked = true };

			// The new tag goes before the first tag whose name sorts at or after it, which keeps
			// the list in order. For example, with names b and d, adding c finds d at index 1 and
			// inserts there, giving b, c, d. When no name sorts after it, the tag is appended.
			ITagViewModel prev = Tags.FirstOrDefault(x => x.LocalizedName.CompareTo(tagValue.ToString()) >= 0);

			if (prev != null)
			{
				int i = Tags.IndexOf(prev);
				Tags.Insert(i, tagViewModel);
			}
			else
			{
				Tags.Add(tagViewModel);
			}

			// The base version does nothing, while TagEditorOtherCategory rebuilds both lists
			// here.
			RefreshAvailableTags();
		}

        #region Callbacks
        protected virtual void OnManagerOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                // IsChecked is not stored on the tag, so after a new swatch is selected each tag
                // only needs a notification to re-read it.
                case nameof(ITagManager.SelectedSwatch):
                    foreach (ITagViewModel tagViewModel in Tags)
                    {
                        tagViewModel.OnPropertyChanged(nameof(ITagViewModel.IsChecked));
                    }
                    break;
            }
        }

        private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
        {
            OnPropertyChanged(nameof(LocalizedName));
        }
		#endregion

		private void ApplyAllExecute()
        {
			// The prompt names this category, and declining the prompt leaves every swatch
			// unchanged.
			string message = string.Format(Strings.editor_tag_manager_apply_all_swatches_confirm, LocalizedName);
            if (!Manager.Window.Confirm(message, Strings.main_confirm, PopupType.Confirm_ApplyAllSwatches))
            {
				return;
            }

            ISwatchResource selected = Manager.SelectedSwatch;

			// Swatches are matched by Key, so the selected one is skipped. On each other swatch,
			// every tag of this category is removed and then re-added only if it is checked on the
			// selected swatch. This makes the category's tags on each swatch match the selected
			// swatch, and one TagChanged is raised per swatch.
			foreach (ISwatchResource catalogResource in Manager.Swatches.Where(x => !Equals(x.Key, selected.Key)))
            {
                foreach (ITagViewModel tagViewModel in Tags)
                {
					((ITagList)catalogResource).RemoveTags(tagViewModel.Value);
                    if (tagViewModel.IsChecked)
                    {
						((ITagList)catalogResource).AddTag(tagViewModel.Value, Category);
                    }
                }

				OnTagChanged(catalogResource);
            }
        }

		public void DefaultAvailable()
		{
			HasAvailableTags = AvailableTags.Any();
		}

        /// <summary>
        /// When the UI sets SelectedAvailableTag, the tag is added, the selection is reset and the
        /// filter is cleared. Resetting to null re-enters this method, but HasValue is false there,
        /// so the recursion stops after one level.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);

            switch (propertyName)
            {
				case nameof(SelectedAvailableTag):
					if(SelectedAvailableTag.HasValue)
					{
						AddTag(SelectedAvailableTag.Value);
						SelectedAvailableTag = null;
						TagFilter = "";
					}
					break;
            }
		}

		public void Add(TagValue tag, string text_key = null)
		{
			if(text_key == null)
			{
				// The default text key is the part after the last underscore of the tag's string;
				// for example, "A_B_C" gives "C", and a string with no underscore is used whole.
				text_key = tag.ToString().Split('_').LastOrDefault();
			}

			Tags.Add(new TagViewModel(this, tag, text_key));
		}

        /// <summary>
        /// This is a hook for subclasses that rebuild Tags and AvailableTags after a tag is added.
        /// </summary>
        protected virtual void RefreshAvailableTags() { }
        public override string ToString()
        {
            return LocalizedName;
        }
	}

    public class UpdateCatalogEventArgs : EventArgs
    {
        public UpdateCatalogEventArgs(ISwatchResource swatchResource)
        {
            SwatchResource = swatchResource;
        }

        /// <summary>
        /// The setter is public; the generic subclass shadows this property with a typed view of
        /// the same storage.
        /// </summary>
        public ISwatchResource SwatchResource { get; set; }
    }

    public class TagEditorOtherCategory : TagEditorCategory
    {
        private TagValue[] _managedTags;

        public TagEditorOtherCategory(ITagManager _manager, TagCategory category, string localization_key) : base(_manager, category, localization_key) { }

        /// <summary>
        /// The tag values of every other category in the manager's list are cached here. Categories
        /// are excluded by reference, and the array is rebuilt on the next read after the cache is
        /// set to null.
        /// </summary>
        public TagValue[] managedTags
        {
            get
            {
                return _managedTags ?? (_managedTags =
                           Manager.AvailableCategories.Where(x => x != this)
                               .SelectMany(x => x.Tags)
                               .Select(x => x.Value)
                               .ToArray());
            }
        }

        protected override void OnManagerOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            switch (args.PropertyName)
            {
                case nameof(ITagManager.SelectedSwatch):
                {
                    // This override does not call the base handler, so instead of notifying each
                    // tag it rebuilds the lists. Until managedTags has been read once, a change of
                    // selection is ignored here.
                    if (_managedTags == null) return;

                    RefreshAvailableTags();
                    break;
                }
                case nameof(ITagManager.AvailableCategories):
                {
                    // The category set has changed, so the cache is dropped and the next read
                    // recomputes which tags belong to other categories.
                    _managedTags = null;
                    RefreshAvailableTags();
                    break;
                }
            }
        }

        protected override void RefreshAvailableTags()
        {
            // Both lists are changed in place, so the AvailableTags setter and its notifications
            // are not raised here.
            Tags.Clear();
            AvailableTags.Clear();

            IEnumerable<ITagList> tagLists = Manager.Swatches.OfType<ITagList>();

            // Repository tags that no other category owns are sorted by their string form. A tag
            // carried by any swatch goes to Tags, checked when the selected swatch carries it;
            // every other tag goes to AvailableTags. For example, a tag found only on the second
            // swatch, while the first is selected, is shown unchecked.
            foreach (TagValue tag in TagRepository.Instance.Values().Select(x => x.Value)
                .Where(x => !managedTags.Contains(x))
                .OrderBy(x => x.ToString()))
            {
                if (tagLists.Any(x => x.HasTag(tag)))
                {
                    Tags.Add(new TagViewModel(this, tag, tag.ToString())
                    {
                        IsChecked = ((ITagList)Manager.SelectedSwatch).HasTag(tag)
                    });
                }
                else
                {
                    AvailableTags.Add(tag);
                }
            }

            // The category expands when any rebuilt tag is checked, and HasAvailableTags is true
            // when some tags were left over.
            DefaultExpanded();
            DefaultAvailable();
        }

    }

    public class TagViewModel : ViewModelBase, IDisposable, ITagViewModel, INotifyPropertyChanged
	{
		protected ITagEditorCategory category;
		protected uint? ea_key;
		protected string localization_key;

		public TagViewModel(ITagEditorCategory category, TagValue value, string localization_key, uint? ea_key = null)
		{
			Category = category;
			Value = value;
			this.localization_key = localization_key;
			this.ea_key = ea_key;
			ApplyAllCommand = new GenericUserCommand(ApplyAllExecute);
			Localization.LanguageChanged += OnLocalizationOnLanguageChanged;
		}
		#region Implementation of IDisposable
		public void Dispose()
		{
			Localization.LanguageChanged -= OnLocalizationOnLanguageChanged;

			// With category cleared, IsChecked reads false and its setter returns without doing
			// anything.
			category = null;
		}

		#endregion

		public ICommand ApplyAllCommand { get; }

		public ITagEditorCategory Category
		{
			get { return category; }
			private set
			{
				if (Equals(category, value))
				{
					return;
				}
				category = value;
				IsChanged = true;

				OnPropertyChanged(nameof(LocalizedName));
				OnPropertyChanged(nameof(IsChecked));

				OnPropertyChanged(nameof(Category));
			}
		}

		public TagValue Value { get; }

		public virtual string LocalizedName
		{
			get
			{
				// Without ea_key the name comes from the localization table; with it, the name
				// comes from the window's game-text lookup.
				if (!ea_key.HasValue)
					return Localization.Get(localization_key);

				return Category.Manager.Window.LocalizeGameText(ea_key.Value);
			}
		}

		public virtual bool IsChecked
		{
			// The value is read from the selected swatch each time. It is false when the category
			// has been cleared, when there is no swatch, or when the swatch is not an ITagList.
			get { return (Category?.Manager?.SelectedSwatch as ITagList)?.HasTag(Value) ?? false; }
			// Checking adds the tag to the selected swatch, unchecking removes it.
			set
			{
				ISwatchResource selected = Category?.Manager?.SelectedSwatch;
				// Returning when the swatch already matches avoids adding a tag twice and raising
				// extra events.
				if (selected is not ITagList tags || tags.HasTag(Value) == value)
				{
					return;
				}
				if (value)
				{
					tags.AddTag(Value, category.Category);
				}
				else
				{
					tags.RemoveTags(Value);
				}
				// The category is told about the change, which raises TagChanged so listeners can
				// update that swatch.
				category.OnTagChanged(selected);
				OnPropertyChanged(nameof(IsChecked));
			}
		}

		private void OnLocalizationOnLanguageChanged(object sender, EventArgs args)
		{
			OnPropertyChanged(nameof(LocalizedName));
		}

		private void ApplyAllExecute()
		{
			string message = string.Format(Strings.editor_tag_manager_apply_all_swatches_confirm, LocalizedName);
			if (!category.Manager.Window.Confirm(message, Strings.main_confirm))
			{
				return;
			}

			ISwatchResource selected = category.Manager.SelectedSwatch;
			// Unlike the category's apply-all, the targets here are loaded from the local package
			// by the manager's type id. The selected swatch is excluded, and only swatches with
			// the same PrototypeId are kept.
			foreach (ISwatchResource catalogResource in category.Manager.LocalPackage.FindAllByType(category.Manager.TypeId)
					.Select(x => category.Manager.LocalPackage.FetchResource(category.Manager.Type, x))
					.Cast<ISwatchResource>()
					.Where(x => !Equals(x.Key, selected.Key))
					.Where(x => x.PrototypeId == selected.PrototypeId)
				)
			{
				((ITagList)catalogResource).RemoveTags(Value);
				// IsChecked reads the selected swatch, which this loop never changes, so every
				// target receives the same state.
				if (IsChecked)
				{
					((ITagList)catalogResource).AddTag(Value, category.Category);
				}

				category.OnTagChanged(catalogResource);
			}
		}

		public override string ToString()
		{
			return LocalizedName;
		}
	}

	public class UpdateCatalogEventArgs<T> : UpdateCatalogEventArgs where T : ISwatchResource
	{
		public UpdateCatalogEventArgs(T swatchResource) : base(swatchResource)
		{
			// The base constructor already stores the resource; this assignment goes through the
			// typed setter into the same storage.
			SwatchResource = swatchResource;
		}

		public new T SwatchResource
		{
			// This reads the same storage as the base property, cast to T.
			get { return (T)base.SwatchResource; }
			set { base.SwatchResource = value; }
		}
	}
}
