/*
 * Presents popup preferences for a settings screen. Each PopupPreferenceViewModel wraps one popup
 * type, derives its category from the type name, and builds one choice per entry in
 * BehaviorOptions. Each choice reads and writes through the app-wide settings instance, while
 * Behavior uses the injected settings.
 */
using System;
using System.Linq;
using System.Xml.XPath;

namespace SolneNia.ViewModels
{
	public class PopupPreferenceChoiceViewModel : ViewModelBase
	{
		public PopupPreferenceChoiceViewModel(PopupPreferenceViewModel popupPreferenceViewModel, PopupOption x)
		{
			this.PopupPreferenceViewModel = popupPreferenceViewModel;
			this.Option = x;
		}
		public PopupPreferenceViewModel PopupPreferenceViewModel { get; }
		public PopupOption Option { get; }
		/// <summary>
		/// Key is "PopupOption_" plus the option, e.g. "PopupOption_Show".
		/// </summary>
		public string LocalizedName { get => Localization.Get($"{nameof(PopupOption)}_{Option}"); }
		public bool IsSelected 
		{
			get => Shared.AppModel.Instance.Settings.UISettings.GetPreference(this.PopupPreferenceViewModel.PopupType) == this.Option;
			set 
			{
				if (this.IsSelected == value)
					return;
				// Only selection writes, since choosing another option replaces the stored value;
				// deselecting still sets IsChanged.
				if (value)
				{
					Shared.AppModel.Instance.Settings.UISettings.SetPreference(this.PopupPreferenceViewModel.PopupType, this.Option);
					// Every sibling choice is notified, so the previously selected one refreshes
					// to false.
					foreach (var i in this.PopupPreferenceViewModel.Choices)
						i.OnPropertyChanged(nameof(IsSelected));
				}
				this.IsChanged = true;
			}
		}
	}
	public class PopupPreferenceViewModel
	{
		private readonly ISettings settings;
		public PopupOption[] BehaviorOptions=new PopupOption[] { PopupOption.Show, PopupOption.Hide };
		public PopupPreferenceViewModel(ISettings settings, PopupType type)
		{
			this.settings = settings;
			this.PopupType = type;
			// Category is the text before the first underscore; if it names no PopupCategory,
			// TryParse yields the default value.
			Enum.TryParse<PopupCategory>(type.ToString().Split('_').FirstOrDefault(), out var category);
			this.Category = category;
			Choices = BehaviorOptions.Select(x => new PopupPreferenceChoiceViewModel(this, x)).ToArray();
		}
		public PopupType PopupType { get; set; }
		public PopupPreferenceChoiceViewModel[] Choices { get; set; }
		public PopupOption Behavior { get => settings.UISettings.GetPreference(PopupType); set => settings.UISettings.SetPreference(PopupType, value); }

		public PopupCategory Category { get; set; }
		public string LocalizedNameKey { get=> $"{nameof(PopupType)}_{PopupType}"; }
		public string LocalizedName
		{
			get
			{
				var res = Localization.Get(LocalizedNameKey);
				// Falls back to the raw key when no translation exists.
				if (string.IsNullOrWhiteSpace(res))
					return LocalizedNameKey;
				return res;
			}
		}
	}
}
