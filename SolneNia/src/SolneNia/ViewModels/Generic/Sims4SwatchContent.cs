/*
 * Represents one swatch of a catalog item: it wraps an ISwatchResource, builds on first read the
 * thumbnail editing models (colors and image) and the list of texture models drawn from the
 * material definitions the resource lists, and offers commands to import, export or blank the
 * selected texture. Cached state is kept in fields; ReloadTextures and OnRefocus clear it so that
 * the next property read rebuilds it. The color members forward to SwatchThumbnailColors. After an
 * import or blank, OnTextureImported raises change notifications on this swatch, its parent and
 * the selected texture, and can replace the catalog thumbnail. Subclasses change which textures
 * and thumbnail types appear through virtual hooks such as RemoveShaders,
 * CanUseSwatchThumbnailType and CreateTextureModel.
 */
using SolneNia.Resources;
using SolneNia.UI.Core;
using SolneNia.ViewModels.Thumbnails;
using SolneNia.Data;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.UI;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace SolneNia.ViewModels.Generic
{
    /// <summary>
    /// This is either the BuildBuy or Character Swatch Model
    /// It contains all TXMT properties and columns paired with textures
    /// </summary>
    public class Sims4SwatchContent : Sims4CustomContent, ISims4SwatchContent, ISwatchColors, ISwatchEditor
    {
        #region Attributes

        private SwatchThumbnailViewModel selected_thumbnail;
        private IBitmap thumbnail;
        protected Sims4SwatchTextureBase _selectedTexture;
        private List<Sims4SwatchTextureBase> textures;
        private ICommand export_texture_command;
        private ICommand import_texture_command;
        private ObservableCollection<SwatchThumbnailViewModel> swatch_thumbnails;
        private SwatchThumbnailColorsViewModel swatch_thumbnail_colors;
        private SwatchThumbailImageViewModel swatch_thumbnail_image;
        private List<ShaderField> omitted_shaders;
        private ICommand blank_texture_command;
        #endregion

        /// <summary>
        /// Subscribes to SwatchResource.PropertyChanged, which Dispose undoes. RemoveShaders is
        /// virtual and is called here, so a subclass override runs before that subclass's own
        /// constructor body and can only rely on state set up to this point.
        /// </summary>
        public Sims4SwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, ISims4CustomContent parent, ISwatchResource swatchResource)
            : base(parent.Window, remoteSource, localPackage, parent)
        {
            SwatchResource = swatchResource;
            SwatchResource.PropertyChanged += SwatchResourceOnPropertyChanged;
            RemoveShaders();
        }

        /// <summary>
        /// Takes the remote source and local package from the parent, so the swatch reads and
        /// writes the same package as the item that owns it.
        /// </summary>
        public Sims4SwatchContent(ISims4CustomContent parent, ISwatchResource swatchResource)
            : this(parent.RemoteSource, parent.LocalPackage, parent, swatchResource)
        {   
        }   

        /// <summary>
        /// Content can omit certain shader textures
        /// This should only would be relevant if SwatchResource is type <see cref="ISims4MaterialSwatchResource"/>
        /// </summary>
        protected List<ShaderField> OmittedShaders
        {
            // The list is created on first read, so InitTextures can call Contains without a null
            // check. Assigning null just makes the next read create a fresh empty list.
            get
            {
                if (omitted_shaders == null)
                {
                    omitted_shaders = new List<ShaderField>();
                }
                return omitted_shaders;
            }
            set
            {
                if (object.Equals(OmittedShaders, value)) return;
                omitted_shaders = value;
                IsChanged = true;
                OnPropertyChanged("OmittedShaders");
            }
        }

        /// <summary>
        /// The Parent of this swatch
        /// </summary>
        public CatalogSims4CustomContent CatalogRoot => Parent as CatalogSims4CustomContent;

        /// <summary>
        /// One-based position in the parent's swatch list, e.g. the first swatch gives IndexOf 0
        /// and so Index 1. A swatch not in the list gives IndexOf -1 and so 0. Parent must be a
        /// CatalogSims4CustomContent, otherwise CatalogRoot is null and this throws.
        /// </summary>
        public int Index => CatalogRoot.Swatches.IndexOf(this) + 1;

        /// <summary>
        /// If there are multiple swatch thumbnail types that the user can choose from
        /// </summary>
        public bool HasMultipleSwatchThumbnailTypes => SwatchThumbnails.Count > 1;

        /// <summary>
        /// All the different type of thumbnails the user can edit
        /// </summary>
        public ObservableCollection<SwatchThumbnailViewModel> SwatchThumbnails
        {
            // The first read fills the collection through InitSwatchThumbnailViewModels; later
            // reads return the same instance.
            get
            {
                if (swatch_thumbnails == null)
                {
                    InitSwatchThumbnailViewModels();
                }
                return swatch_thumbnails;
            }
        }

        /// <summary>
        /// Created on first read with this swatch as its owner. The setter raises change for every
        /// color member below, because each one reads through this model.
        /// </summary>
        public SwatchThumbnailColorsViewModel SwatchThumbnailColors
        {
            get
            {
                if (swatch_thumbnail_colors == null)
                {
                    swatch_thumbnail_colors = new SwatchThumbnailColorsViewModel(this);
                }
                return swatch_thumbnail_colors;
            }
            set
            {
                if (object.Equals(swatch_thumbnail_colors, value)) return;
                swatch_thumbnail_colors = value;
                IsChanged = true;
                OnPropertyChanged("SwatchThumbnails");
                OnPropertyChanged("HasMultipleSwatchThumbnailTypes");
                OnPropertyChanged("SelectedThumbnail");

                OnPropertyChanged(nameof(ColorA));
                OnPropertyChanged(nameof(ColorB));
                OnPropertyChanged(nameof(ColorC));
                OnPropertyChanged(nameof(HasColorA));
                OnPropertyChanged(nameof(HasColorB));
                OnPropertyChanged(nameof(HasColorC));
                OnPropertyChanged(nameof(ClearColorA));
                OnPropertyChanged(nameof(ClearColorB));
                OnPropertyChanged(nameof(ClearColorC));
                OnPropertyChanged(nameof(ChangeSource));

                OnPropertyChanged("SwatchThumbnailColors");
            }
        }

        /// <summary>
        /// Created on first read. Assigning a new model notifies the thumbnail list and the
        /// selection, which include this model.
        /// </summary>
        public SwatchThumbailImageViewModel SwatchThumbnailImage
        {
            get
            {
                if (swatch_thumbnail_image == null)
                {
                    swatch_thumbnail_image = new SwatchThumbailImageViewModel(this);
                }
                return swatch_thumbnail_image;
            }
            set
            {
                if (object.Equals(swatch_thumbnail_image, value)) return;
                swatch_thumbnail_image = value;
                IsChanged = true;
                OnPropertyChanged("SwatchThumbnails");
                OnPropertyChanged("HasMultipleSwatchThumbnailTypes");
                OnPropertyChanged("SelectedThumbnail");
                OnPropertyChanged("SwatchThumbnailImage");
            }
        }

        /// <summary>
        /// The currently selected swatch thumbnail type from <see cref="SwatchThumbnails"/>
        /// </summary>
        public SwatchThumbnailViewModel SelectedThumbnail
        {
            // The default selection is computed only while the field is null. When the resource
            // has a nonzero VariantThumbnailInstance, the image thumbnail is preferred; otherwise,
            // or when no image model is in the list, the first entry is used. For example, with
            // instance 0 and both types allowed, the colors model is picked because
            // InitSwatchThumbnailViewModels adds it first.
            get
            {
                if (selected_thumbnail == null)
                {
                    if (SwatchResource.VariantThumbnailInstance > 0uL)
                    {
                        selected_thumbnail = SwatchThumbnails.OfType<SwatchThumbailImageViewModel>().FirstOrDefault();
                    }
                    if (selected_thumbnail == null)
                    {
                        selected_thumbnail = SwatchThumbnails.FirstOrDefault();
                    }
                }
                return selected_thumbnail;
            }
            set
            {
                // Compares by reference, so assigning the current model again raises nothing and
                // leaves IsChanged untouched.
                if (value == selected_thumbnail) return;
                selected_thumbnail = value;
                IsChanged = true;
                OnPropertyChanged("SwatchThumbnails");
                OnPropertyChanged("HasMultipleSwatchThumbnailTypes");
                OnPropertyChanged("SelectedThumbnail");
            }
        }

        /// <summary>
        /// Only Material Swatch types will have this removed
        /// </summary>
        public virtual void RemoveShaders() { }

        public ISwatchResource SwatchResource { get; }

        public CatalogThumbnailManager CatalogThumbnailManager => CatalogRoot.CatalogThumbnailManager;

        public PackIconManager PackIconManager => CatalogRoot.PackIconManager;

        /// <summary>
        /// Disposes the cached textures and drops both the list and the selection. The next read of
        /// Textures then runs InitTextures, and SelectedTexture falls back to the first texture of
        /// the new list. No change notification is raised here.
        /// </summary>
        public virtual void ReloadTextures()
        {
            if (textures != null)
            {
                foreach (var texture in textures)
                {
                    texture.Dispose();
                }
            }
            textures = null;
            _selectedTexture = null;
        }

        /// <summary>
        /// Only return textures that should be generated when exporting a package
        /// </summary>
        public virtual IEnumerable<ISims4ShaderTexture> ExportTextures => Textures.Where(x => x.ShaderField == ShaderField.DiffuseMap);

        #region Overrides of ViewModelBase

        /// <summary>
        /// Tears down in order: the base class, the resource event subscription, the child models
        /// that were actually created, the textures, the thumbnail, and last the resource itself if
        /// it is disposable. The textures list is cleared but stays non-null, so a later read of
        /// Textures returns an empty list and does not rebuild it.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (SwatchResource != null) // NRE when closing package and task thread still running SwatchResource
                SwatchResource.PropertyChanged -= SwatchResourceOnPropertyChanged;

            swatch_thumbnail_colors?.Dispose();
            swatch_thumbnail_image?.Dispose();
            if (textures != null)
            {
                foreach (var texture in textures)
                {
                    texture.Dispose();
                }
                textures.Clear();
            }
            if (thumbnail != null)
            {
                thumbnail.Dispose();
                thumbnail = null;
            }
            ((SwatchResource as IDisposable))?.Dispose();
        }

        #endregion

        /// <summary>
        /// Catalog wants to show the index of this swatch
        /// </summary>
        public bool ShowSwatchNumbers => CatalogRoot.ShowSwatchNumbers;

        /// <summary>
        /// OnPropertyChanged("Index") in case the user deletes the swatch at a smaller subscript;
        /// OnPropertyChanged("ShowSwatchNumbers")
        /// </summary>
        public void RefreshIndex()
        {
            // Index depends on this swatch's position in the parent list, so it must be re-raised
            // whenever another swatch is removed.
            OnPropertyChanged("Index");
            OnPropertyChanged("ShowSwatchNumbers");
        }

        /// <summary>
        /// Clearing the field makes the next read of SelectedThumbnail pick the default again,
        /// using the resource's current VariantThumbnailInstance.
        /// </summary>
        public void OnRefocus()
        {
            selected_thumbnail = null;
            OnPropertyChanged("SelectedThumbnail");
        }

        public ICommand BlankTextureCommand
        {
            get
            {
                if (blank_texture_command == null)
                {
                    // Created on first read and then cached; the setter lets a caller replace it.
                    blank_texture_command = new GenericUserCommand(CanExecuteBlankTexture, ExecuteBlankTexture);
                }
                return blank_texture_command;
            }
            set
            {
                if (object.Equals(blank_texture_command, value)) return;
                blank_texture_command = value;
                IsChanged = true;
                OnPropertyChanged("BlankTextureCommand");
            }
        }

        /// <summary>
        /// Allowed only when a texture is selected and its key instance is positive. A null texture
        /// or key gives a null comparison, which is false, so the command is disabled.
        /// </summary>
        public virtual bool CanExecuteBlankTexture(object context)
        {
            return SelectedTexture?.Key?.Instance > 0;
        }

        /// <summary>
        /// Dereference does nothing in the base texture class; subclasses supply the blanking.
        /// OnTextureImported then refreshes the bindings and the thumbnail the same way an import
        /// does.
        /// </summary>
        public virtual void ExecuteBlankTexture(object context)
        {
            var selected = SelectedTexture;
            if (selected == null) return;
            selected.Dereference();
            OnTextureImported();
        }

        public virtual IEnumerable<Tag> Tags => Enumerable.Empty<Tag>();
        #region FROM SwatchThumbnailColors

        /// <summary>
        /// Passes straight through to the resource; the setter compares the whole list by reference
        /// before writing.
        /// </summary>
        public List<Color> SwatchColors
        {
            get => SwatchResource.SwatchColors;
            set
            {
                if (object.Equals(SwatchColors, value)) return;
                SwatchResource.SwatchColors = value;
                IsChanged = true;
                OnPropertyChanged("SwatchColors");
            }
        }

        /// <summary>
        /// These members read through SwatchThumbnailColors, which creates that model on first
        /// use.
        /// </summary>
        public Color ColorA
        {
            // The setter compares against the current value read through the colors model, so
            // setting the same color raises no change.
            get => ((ISwatchEditor)SwatchThumbnailColors).ColorA;
            set
            {
                if (ColorA == value) return;
                ((ISwatchEditor)SwatchThumbnailColors).ColorA = value;
                IsChanged = true;
                OnPropertyChanged("ColorA");
            }
        }

        public Color ColorB
        {
            // Same pattern as ColorA, for the second color slot.
            get => ((ISwatchEditor)SwatchThumbnailColors).ColorB;
            set
            {
                if (ColorB == value) return;
                ((ISwatchEditor)SwatchThumbnailColors).ColorB = value;
                IsChanged = true;
                OnPropertyChanged("ColorB");
            }
        }

        public Color ColorC
        {
            // Same pattern as ColorA, for the third color slot.
            get => ((ISwatchEditor)SwatchThumbnailColors).ColorC;
            set
            {
                if (ColorC == value) return;
                ((ISwatchEditor)SwatchThumbnailColors).ColorC = value;
                IsChanged = true;
                OnPropertyChanged("ColorC");
            }
        }

        /// <summary>
        /// These flags and commands are read-only forwards; a change is announced when the
        /// SwatchThumbnailColors model is replaced.
        /// </summary>
        public bool HasColorA => ((ISwatchEditor)SwatchThumbnailColors).HasColorA;

        public bool HasColorB => ((ISwatchEditor)SwatchThumbnailColors).HasColorB;

        public bool HasColorC => ((ISwatchEditor)SwatchThumbnailColors).HasColorC;

        public ICommand ClearColorA => ((ISwatchEditor)SwatchThumbnailColors).ClearColorA;

        public ICommand ClearColorB => ((ISwatchEditor)SwatchThumbnailColors).ClearColorB;

        public ICommand ClearColorC => ((ISwatchEditor)SwatchThumbnailColors).ClearColorC;

        public INotifyPropertyChanged ChangeSource => ((ISwatchEditor)SwatchThumbnailColors).ChangeSource;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Hook for subclasses that need to react to resource changes; the base version ignores
        /// them.
        /// </summary>
        protected virtual void SwatchResourceOnPropertyChanged(object sender, PropertyChangedEventArgs property_changed_event_args) { }

        /// <summary>
        /// Reuses the existing collection when it has one, so views bound to it keep the same
        /// instance and only see Clear and Add. Colors come before image, and that order decides
        /// the default selection.
        /// </summary>
        protected virtual void InitSwatchThumbnailViewModels()
        {
            if (swatch_thumbnails == null)
            {
                swatch_thumbnails = new ObservableCollection<SwatchThumbnailViewModel>();
            }
            else
            {
                swatch_thumbnails.Clear();
            }
            if (CanUseSwatchThumbnailType(SwatchThumbnailColors))
            {
                swatch_thumbnails.Add(SwatchThumbnailColors);
            }
            if (CanUseSwatchThumbnailType(SwatchThumbnailImage))
            {
                swatch_thumbnails.Add(SwatchThumbnailImage);
            }
            // swatch_thumbnails is already non-null here, so the SelectedThumbnail getter reads
            // this same collection and does not run this method again. A selection that is no
            // longer in the list is replaced with the first entry.
            if (SelectedThumbnail == null || !swatch_thumbnails.Contains(SelectedThumbnail))
            {
                SelectedThumbnail = swatch_thumbnails.FirstOrDefault();
            }
        }

        /// <summary>
        /// If a swatch model (ex. <see cref="ISims4MaterialSwatchResource"/> materials)
        /// Uses the default thumbnail type
        /// </summary>
        protected virtual bool CanUseSwatchThumbnailType(SwatchThumbnailViewModel stvm) => true;

        /// <summary>
        /// Hands the raw bytes to the window, which saves them through its own file handling.
        /// </summary>
        protected void SaveDDS(byte[] dds)
        {
            Window.PutDDS(dds);
        }

        #endregion

        #region FROM Sims4SwatchViewModel 

        /// <summary>
        /// For example, index 2 gives "Material 2".
        /// </summary>
        public virtual string MaterialName(int index) => $"Material {index}";

        /// <summary>
        /// Collects one texture model for each shader entry in each material definition, skipping
        /// omitted fields, entries without a texture and textures that GlobalSource cannot find.
        /// MaterialDefinitions is copied with ToList before the loop.
        /// </summary>
        protected virtual void InitTextures()
        {
            var shaderDataList = new List<Sims4SwatchTextureBase>();
            foreach (MaterialDefinition definition in MaterialDefinitions.ToList())
            {
                foreach (ShaderData shader in definition.Material.Items)
                {
                    if (OmittedShaders.Contains(shader.Field)) continue;
                    if (shader.Texture == null) continue;
                    if (GlobalSource.Find(shader.Texture.Key) == null) continue;
                    var texture = CreateTextureModel(shader);
                    shaderDataList.Add(texture);
                }
            }
            // Distinct relies on Sims4SwatchTexture equality, which compares only Key, so two
            // shaders that point at the same texture collapse into the first model.
            shaderDataList = shaderDataList.Distinct().ToList();
            // When a texture type occurs more than once, each of its textures gets a numbered
            // prefix. For example, two DiffuseMap textures with different keys become "[1]: " and
            // "[2]: ", while a type that occurs once keeps a null prefix.
            foreach (var grpdShader in shaderDataList.OfType<Sims4SwatchTexture>().GroupBy(x => x.TextureType))
            {
                if (grpdShader.Count() > 1)
                {
                    int indx = 1;
                    foreach (var item in grpdShader)
                    {
                        item.Prefix = $"[{indx++}]: ";
                    }
                }
            }
            // Keeps only Sims4SwatchTexture items and sorts them by the name of their type, then
            // by prefix. Assigning through the property raises the Textures change.
            Textures = shaderDataList
                .OfType<Sims4SwatchTexture>()
                .OrderBy(x => x.TextureType.ToString()).ThenBy(x => x.Prefix)
                .OfType<Sims4SwatchTextureBase>().ToList();
        }

        protected virtual Sims4SwatchTexture CreateTextureModel(ShaderData x) =>
            new Sims4SwatchTexture(RemoteSource, LocalPackage, this, x);

        /// <summary>
        /// When nothing is selected, the getter falls back to the first texture, which can trigger
        /// InitTextures. The setter also re-raises ImportTextureCommand, whose availability depends
        /// on the selection, and re-raises DefaultTexture when the diffuse texture is selected.
        /// </summary>
        public virtual Sims4SwatchTextureBase SelectedTexture
        {
            get
            {
                if (_selectedTexture == null)
                {
                    _selectedTexture = Textures.FirstOrDefault();
                }
                return _selectedTexture;
            }
            set
            {
                if (object.Equals(value, _selectedTexture)) return;
                _selectedTexture = value;
                IsChanged = true;
                OnPropertyChanged("ImportTextureCommand");
                OnPropertyChanged("SelectedTexture");
                if (DefaultTexture == _selectedTexture) { OnPropertyChanged("DefaultTexture"); }
            }
        }

        /// <summary>
        /// The first DiffuseMap texture in the sorted list, or null when there is none.
        /// </summary>
        public virtual Sims4SwatchTextureBase DefaultTexture => Textures.OfType<Sims4SwatchTexture>().FirstOrDefault(x => x.TextureType == ShaderField.DiffuseMap);

        /// <summary>
        /// Resolves each material key through GlobalSource and drops keys that do not resolve. The
        /// result is empty when the resource has no material list. It is lazy and is re-evaluated
        /// on each enumeration.
        /// </summary>
        public virtual IEnumerable<MaterialDefinition> MaterialDefinitions =>
            (SwatchResource as IMaterialListResource)
            ?.Materials.Select(x => GlobalSource.Find(x.Key)?.Data<MaterialDefinition>())
            .Where(x => x != null) ?? Enumerable.Empty<MaterialDefinition>();

        /// <summary>
        /// The list is built on first read. The setter is protected so that only this class and
        /// subclasses can replace it.
        /// </summary>
        public virtual List<Sims4SwatchTextureBase> Textures
        {
            get
            {
                if (textures == null)
                {
                    InitTextures();
                }
                return textures;
            }
            protected set
            {
                textures = value;
                OnPropertyChanged("Textures");
            }
        }

        /// <summary>
        /// Created on first read and then cached; there is no setter.
        /// </summary>
        public ICommand ExportTextureCommand
        {
            get
            {
                if (export_texture_command == null)
                {
                    export_texture_command = new GenericUserCommand(CanExportTexture, ExecuteExportTexture);
                }
                return export_texture_command;
            }
        }

        protected virtual bool CanExportTexture() => SelectedTexture != null;

        /// <summary>
        /// Exports the raw image bytes of the selected texture; CanExportTexture keeps this from
        /// running with no selection.
        /// </summary>
        protected virtual void ExecuteExportTexture() => SaveDDS(SelectedTexture.Image.RawImageData);

        public ICommand ImportTextureCommand
        {
            get
            {
                if (import_texture_command == null)
                {
                    // Created on first read and then cached, like the export command.
                    import_texture_command = new GenericUserCommand(CanImportTexture, ExecuteImportTexture);
                }
                return import_texture_command;
            }
        }

        protected virtual bool RequireAlpha() => 
            false;

        /// <summary>
        /// A texture passed as the command parameter takes precedence over the selection; read-only
        /// textures cannot be imported into.
        /// </summary>
        private bool CanImportTexture(object parameter)
        {
            var selected_texture = (parameter as Sims4SwatchTextureBase) ?? SelectedTexture;
            return selected_texture != null && !selected_texture.IsReadonly;
        }

        protected virtual async void ExecuteImportTexture(object parameter)
        {
            // Can't use SelectedTexture as some swatch content types don't have previous thumbnail pipeline
            // ie Objects (SwatchResource, ModularSwatchResource, AdvancedSwatchResource)
            var texture = (parameter as Sims4SwatchTextureBase) ?? SelectedTexture;
            // Read before the file dialog opens, so an override decides once for the whole import.
            bool requireAlpha = RequireAlpha();
            var ofd = Window.GetOpenFilepath(FilePickerOptions.TextureFilePicker());
            // A cancelled dialog leaves the texture and the notifications untouched.
            if (ofd.Result)
            {
                // The import runs inside the window's loading indicator. OnTextureImported runs
                // only after it has finished.
                await Window.BeginLoading(Strings.generic_loading, () => { texture.Import(ofd.FileName); });
                OnTextureImported();
            }
        }

        /// <summary>
        /// Refreshes bindings after a texture changes. Mesh swatches make the parent re-raise
        /// SelectedSwatch, and the selected texture re-raises Image so previews reload. If this
        /// swatch generates thumbnails and agrees for the selected texture, the catalog thumbnail
        /// is replaced.
        /// </summary>
        public virtual void OnTextureImported()
        {
            if (this is IMesh) 
                ((Parent as ViewModelBase))?.OnPropertyChanged("SelectedSwatch");
            if (SelectedTexture != null)
            {
                OnPropertyChanged("SelectedTexture");
                SelectedTexture.OnPropertyChanged("Image");
            }
            if (this is IGenerateThumbnails generate && generate.ShouldGenerateThumbnail(this.SelectedTexture))
            {
                this.CatalogThumbnailManager.CatalogThumbnail = generate.GenerateThumbnail(this.SelectedTexture);
            }
        }

        #endregion
    }
}
