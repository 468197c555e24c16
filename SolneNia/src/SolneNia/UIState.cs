/*
 * Holds UI layout and selection state as change-notifying properties: warehouse column widths,
 * list width, last selected tab and last selected build type. Every setter follows one pattern. An
 * equal value returns early; otherwise it stores the value, sets IsChanged and calls
 * OnPropertyChanged. The override of OnPropertyChanged tries to save the application settings
 * before raising the base notification. The file also declares three attributes whose constructors
 * keep none of their arguments, and a small options class carrying a caption.
 */
using System;

namespace SolneNia
{
    public class UIState : SolneNia.ViewModels.ViewModelBase
    {
        /// <summary>
        /// Starting width used until a setter changes it; the other width fields below have their
        /// own defaults.
        /// </summary>
        private double _WarehouseColumnDisplayNameWidth = 180;
        public double WarehouseColumnDisplayNameWidth
        {
            get => _WarehouseColumnDisplayNameWidth;
            set
            {
                // Exact double comparison, so even a tiny difference such as 180 to 180.0001
                // counts as a change and triggers a settings save.
                if (_WarehouseColumnDisplayNameWidth == value)
                    return;
                _WarehouseColumnDisplayNameWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnDisplayNameWidth));
            }
        }
        private double _WarehouseColumnFilesizeWidth = 60;
        public double WarehouseColumnFilesizeWidth
        {
            get => _WarehouseColumnFilesizeWidth;
            set
            {
                if (_WarehouseColumnFilesizeWidth == value)
                    return;
                _WarehouseColumnFilesizeWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnFilesizeWidth));
            }
        }
        private double _WarehouseColumnInstanceWidth = 120;
        public double WarehouseColumnInstanceWidth
        {
            get => _WarehouseColumnInstanceWidth;
            set
            {
                if (_WarehouseColumnInstanceWidth == value)
                    return;
                _WarehouseColumnInstanceWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnInstanceWidth));
            }
        }
        private double _WarehouseColumnGroupWidth = 60;
        public double WarehouseColumnGroupWidth
        {
            get => _WarehouseColumnGroupWidth;
            set
            {
                if (_WarehouseColumnGroupWidth == value)
                    return;
                _WarehouseColumnGroupWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnGroupWidth));
            }
        }
        private double _WarehouseColumnTypeWidth = 180;
        public double WarehouseColumnTypeWidth
        {
            get => _WarehouseColumnTypeWidth;
            set
            {
                if (_WarehouseColumnTypeWidth == value)
                    return;
                _WarehouseColumnTypeWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnTypeWidth));
            }
        }
        private double _WarehouseColumnThumbnailWidth = 20;
        public double WarehouseColumnThumbnailWidth
        {
            get => _WarehouseColumnThumbnailWidth;
            set
            {
                if (_WarehouseColumnThumbnailWidth == value)
                    return;
                _WarehouseColumnThumbnailWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseColumnThumbnailWidth));
            }
        }
        /// <summary>
        /// Width of the warehouse list itself, as opposed to its columns, with a default of 500.
        /// </summary>
        private double _WarehouseListWidth = 500;
        public double WarehouseListWidth
        {
            get => _WarehouseListWidth;
            set
            {
                if (_WarehouseListWidth == value)
                    return;
                _WarehouseListWidth = value;
                IsChanged = true;
                OnPropertyChanged(nameof(WarehouseListWidth));
            }
        }

        private string _LastSelectedTab;
        public string LastSelectedTab
        {
            get => _LastSelectedTab;
            set
            {
                // Ordinal comparison treats "Tab" and "tab" as different values. Two nulls compare
                // equal, so assigning null again does nothing.
                if (string.Equals(_LastSelectedTab, value, StringComparison.Ordinal))
                    return;
                _LastSelectedTab = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LastSelectedTab));
            }
        }

        /// <summary>
        /// This default applies until a value is assigned; setting null afterwards is stored like
        /// any other change.
        /// </summary>
        private string _LastSelectedBuildType = "WallPrototype";
        public string LastSelectedBuildType
        {
            get => _LastSelectedBuildType;
            set
            {
                if (string.Equals(_LastSelectedBuildType, value, StringComparison.Ordinal))
                    return;
                _LastSelectedBuildType = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LastSelectedBuildType));
            }
        }

        /// <summary>
        /// Every setter in this class reaches this method, so each real change attempts a save of
        /// the shared settings.
        /// </summary>
        public override void OnPropertyChanged(string propertyName)
        {
            // While Settings.Initialized is false, no save is attempted, but listeners are still
            // notified below.
            if (Settings.Initialized)
            {
                try
                {
                    Shared.AppModel.Instance.Settings.Save();
                }
                catch (Exception ex)
                {
                    // A failed save is logged and swallowed, so the setter never throws and the
                    // notification still goes out.
                    Logging.BRADATOLog.Instance.Log(ex);
                }
            }
            // Runs after the save attempt, so listeners are notified only once saving has been
            // tried.
            base.OnPropertyChanged(propertyName);
        }
    }


    /// <summary>
    /// The constructor discards the name, so the attribute keeps no data beyond marking the target.
    /// </summary>
    public class CategoryAttribute : Attribute
    {

        public CategoryAttribute(string name)
        {

        }
    }

    /// <summary>
    /// Neither the name nor the order value is stored by this constructor.
    /// </summary>
    public class CategoryOrderAttribute : Attribute
    {
        public CategoryOrderAttribute(string name, int order)
        {

        }
    }

    /// <summary>
    /// The description text is discarded by this constructor.
    /// </summary>
    public class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string desc)
        {

        }
    }

    /// <summary>
    /// Carries only a caption string for a folder picker.
    /// </summary>
    public class FolderPickerOptions
    {
        public string Caption { get; set; }
    }
}
