/*
 * View model for one clip entry in an animation pack. It exposes the clip's name, the pack's
 * localized name and description, an icon, the export mode and the rig choice to a UI. Most
 * settings read and write the parent pack, so a change made through one entry is seen by every
 * entry of that pack. Renaming gives the clip resource a new key, and any change on the clip block
 * makes the pack rebuild its headers. The pack-icon commands act only on pose packs, add or remove
 * the icon in the pack's local package, then save the pose pack.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using SolneNia.Core;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Animation {
    public class AnimationContent : Sims4CustomContent {
        /// <summary>
        /// Icon of this entry only; while it is null, DisplayIcon falls back to the pack's icon.
        /// </summary>
        private DSTImageResource _packIcon;

        /// <summary>
        /// Both keys are passed by ref to Pack.SetString, so setting a string can replace the key
        /// stored here.
        /// </summary>
        public uint PackDescriptionKey;
        public uint PackNameKey;
        private ICommand _importPackIcon;
        private ICommand _exportPackIcon;
        private ICommand _clearPackIcon;
        
        public AnimationContent(ClipResource clip, AnimationPackCustomContent pack) : base(pack) {
            Clip = clip;
            // The clip block, not the resource: the package marks the resource unchanged while it
            // saves, and the headers are rebuilt in that package.
            clip.Clip.PropertyChanged += OnClipOnPropertyChanged;
            InitCommands();
        }
        
        /// <summary>
        /// These commands belong to the pack, so every entry of the pack shares the same instances.
        /// </summary>
        public ICommand ImportAnimation => Pack.ImportAnimation;
        public ICommand ExportAnimation => Pack.ExportAnimation;
        
        public ICommand CreateNew {
            get => Pack.CreateNew;
            set {
                // The value is stored on the pack, so every entry of that pack sees the change.
                if (Equals(CreateNew, value)) return;
                Pack.CreateNew = value;
                IsChanged = true;
                OnPropertyChanged("CreateNew");
            }
        }

        public AnimationRigOption SelectedRigOption {
            get => Pack.SelectedRigOption;
            set {
                if (Equals(SelectedRigOption, value)) return;
                Pack.SelectedRigOption = value;
                IsChanged = true;
                OnPropertyChanged("SelectedRigOption");
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<AnimationRigOption> RigOptions => Pack.RigOptions;

        /// <summary>
        /// The two export flags form a pair over one pack-wide mode, so a change raises
        /// notifications for both flags.
        /// </summary>
        public bool ExportPackageClip {
            get => Pack.ExportMode == AnimationExportMode.Package;
            set {
                if (ExportPackageClip == value) return;
                Pack.ExportMode = AnimationExportMode.Package;
                OnPropertyChanged("ExportPackageClip");
                OnPropertyChanged("ExportGameClip");
                IsChanged = true;
            }
        }

        public bool ExportGameClip {
            get => Pack.ExportMode == AnimationExportMode.Game;
            set {
                if (ExportGameClip == value) return;
                Pack.ExportMode = AnimationExportMode.Game;
                OnPropertyChanged("ExportPackageClip");
                OnPropertyChanged("ExportGameClip");
                IsChanged = true;
            }
        }

        public ICommand ImportPackIcon {
            get => _importPackIcon;
            private set {
                if (Equals(_importPackIcon, value)) return;
                _importPackIcon = value;
                IsChanged = true;
                OnPropertyChanged("ImportPackIcon");
            }
        }

        public ICommand ExportPackIcon {
            get => _exportPackIcon;
            private set {
                if (Equals(_exportPackIcon, value)) return;
                _exportPackIcon = value;
                IsChanged = true;
                OnPropertyChanged("ExportPackIcon");
            }
        }

        public ICommand ClearPackIcon {
            get => _clearPackIcon;
            private set {
                if (Equals(_clearPackIcon, value)) return;
                _clearPackIcon = value;
                IsChanged = true;
                OnPropertyChanged("ClearPackIcon");
            }
        }

        /// <summary>
        /// Hides the base Pack with a typed view of Parent; the cast gives null when the parent is
        /// of another type.
        /// </summary>
        public new AnimationPackCustomContent Pack => Parent as AnimationPackCustomContent;
        private ClipResource _clip;
        public ClipResource Clip {
            get => _clip;
            set {
                // Name and FileName are both read from the clip, so a new clip raises
                // notifications for both.
                if (Equals(_clip, value)) return;
                _clip = value;
                IsChanged = true;
                OnPropertyChanged("Name");
                OnPropertyChanged("FileName");
                OnPropertyChanged("Clip");
            }
        }

        public string Name {
            get => Clip.ClipName;
            set {
                if (string.Equals(Name, value, StringComparison.Ordinal)) return;
                var blk = Clip;
                // Renaming also changes the clip's resource key: the instance becomes the 64-bit
                // FNV hash of the new name, so the key always follows the name. A new key object is
                // set, as the package moves its entry only when the key is replaced.
                blk.Key = new ResourceKey(blk.Key.Type, blk.Key.Group, FNV.Hash64(value));
                // The name is kept in step in the resource and in its clip block.
                blk.ClipName = value;
                blk.Clip.Name = value;
                OnPropertyChanged("Name");
                OnPropertyChanged("DisplayName");
                if (IsPosePack)
                    Pack.SavePosePack();
                IsChanged = true;
            }
        }

        public string PackName {
            get => Pack.GetString(PackNameKey);
            set {
                if (string.Equals(PackName, value, StringComparison.Ordinal)) return;
                Pack.SetString(ref PackNameKey, value);
                OnPropertyChanged("PackName");
                OnPropertyChanged("DisplayName");
                IsChanged = true;
            }
        }

        public string PackDescription {
            get => Pack.GetString(PackDescriptionKey);
            set {
                if (string.Equals(PackDescription, value, StringComparison.Ordinal)) return;
                Pack.SetString(ref PackDescriptionKey, value);
                OnPropertyChanged("PackDescription");
                IsChanged = true;
            }
        }

        public DSTImageResource PackIcon {
            get => _packIcon;
            set {
                if (Equals(_packIcon, value)) return;
                _packIcon = value;
                IsChanged = true;
                OnPropertyChanged("PackIcon");
                OnPropertyChanged("DisplayIcon");
            }
        }

        /// <summary>
        /// Example: an entry with no icon of its own, in a pack whose icon is set, shows the pack's
        /// icon.
        /// </summary>
        public DSTImageResource DisplayIcon => PackIcon ?? Pack.PackIcon;
        
        public bool IsPosePack => Pack.IsPosePack;

        /// <summary>
        /// One-based position in the pack's list: the first entry gives 1, and an entry missing
        /// from the list gives -1 + 1 = 0.
        /// </summary>
        public int Index => Pack.Animations.IndexOf(this) + 1;

        private int _sortOrder;
        public int SortOrder {
            get => _sortOrder;
            set {
                if (_sortOrder == value) return;
                _sortOrder = value;
                IsChanged = true;
                OnPropertyChanged("SortOrder");
            }
        }

        /// <summary>
        /// A null or empty source asset name shows the localized blank-clip text instead.
        /// </summary>
        public string FileName => string.IsNullOrEmpty(Clip.Clip.SourceAssetName) ? Resources.Strings.animation_export_blank_clip : Clip.Clip.SourceAssetName;
        
        /// <summary>
        /// The display name is the pack name, not the clip name.
        /// </summary>
        public string DisplayName => PackName;

        private void InitCommands() {
            ImportPackIcon = new GenericUserCommand(CanExecuteImportPackIcon, ExecuteImportPackIcon);
            ExportPackIcon = new GenericUserCommand(CanExecuteExportPackIcon, ExecuteExportPackIcon);
            // The icon is removed from the package before the field is cleared, because Remove
            // needs the resource reference.
            ClearPackIcon = new GenericUserCommand(() => IsPosePack && PackIcon != null, () => {
                if (PackIcon != null) {
                    Pack.LocalPackage.Remove(PackIcon);
                    PackIcon = null;
                    Pack.SavePosePack();
                    OnPropertyChanged("PackIcon");
                }
            });
        }

        private void ExecuteExportPackIcon() {
            // Writes the icon's DDS image out through the pack's window.
            Pack.Window.PutDDS(PackIcon.DDS);
        }

        private bool CanExecuteExportPackIcon() {
            return IsPosePack && PackIcon != null;
        }

        private async void ExecuteImportPackIcon() {
            // A null result, for example after the user cancels, leaves the icon and the package
            // unchanged.
            var dds = await Pack.Window.GetDDS(false);
            if (dds == null) return;
            if (PackIcon == null) {
                // The first import makes the icon resource, with group 0 and an instance from the
                // FNV hash of the current UTC timestamp, and adds it to the local package with
                // Zlib compression.
                PackIcon = new DSTImageResource(new ResourceKey(DSTImageResource.Type, 0, FNV.Hash64(CloneUtils.GetTimestamp(DateTime.UtcNow))));
                Pack.LocalPackage.Add(PackIcon, DBPFCompressionType.Zlib);
            }
            // Changing the DDS does not go through the PackIcon setter, so the notifications below
            // are raised here.
            PackIcon.DDS = dds;
            Pack.SavePosePack();
            OnPropertyChanged("PackIcon");
            OnPropertyChanged("DisplayIcon");
        }

        private bool CanExecuteImportPackIcon() {
            return IsPosePack;
        }

        /// <summary>
        /// Runs on every property change of the clip block, so headers are rebuilt after each edit
        /// of the clip.
        /// </summary>
        private void OnClipOnPropertyChanged(object sender, PropertyChangedEventArgs args) {
            try {
                Pack.GenerateHeaders();
            }
            catch (Exception e) {
                // A failure is shown in the window and not rethrown, so the change on the clip
                // block that raised the event still completes.
                Pack.Window.ShowException(e);
            }
            OnPropertyChanged("DisplayName");
        }

        /// <summary>
        /// Index is computed from the pack's list and raises no notice of its own, so callers call
        /// this after the list order changes.
        /// </summary>
        public void RefreshIndex() {
            OnPropertyChanged("Index");
        }

        public override string ToString() {
            // Gives the clip name, not the display name, which is the pack name.
            return Name;
        }
    }
}
