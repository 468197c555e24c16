/*
 * Binds a tunable element whose value is a "type:group:instance" hex key to a picked
 * ResourceKeyReference. Choosing or customizing sets SelectedItem, and its setter raises
 * "SelectedItem". The OnPropertyChanged override turns that into the stored Value, Path and
 * Comment, mapping the picked type back through TypeRenames to a type listed in the element's
 * resource_types attribute. LoadData runs the other way: after the base class reads the text, the
 * instance parsed from Value is looked up in the repository to restore SelectedItem. The two
 * static maps are shared by every instance.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Shared;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.ViewModels.Warehouse;
using SolneNia.TuningEditor.Data;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements;

public class ResourceKeyReferenceModel : TunableElementModel
{
    public ResourceKeyReferenceModel(XElement xe, IElementModel parent)
        : base(xe, parent)
    {
        // Parses the comma-separated resource_types attribute: each entry loses leading '0' and
        // 'x' characters and is read as hex, so "0x0000ABCD" becomes 0xABCD; the attribute must be
        // present or the Value access throws.
        types = xe.Attribute("resource_types").Value.Split(',').Select(x => x.TrimStart('0', 'x')).Select(x => Convert.ToUInt32(x, 16)).ToArray();
        ChooseValueCommand = new GenericAsyncUserCommand(async () =>
        {
            var _types = RealTypes;

            var dlg_model = new ResourceKeyPickerViewModel(_types);
            // The picker is filtered by RealTypes, so aliased tuning types are offered under their
            // base resource type; SelectedItem changes only when the dialog reports a pick.
            if (await Document.Window.PickTuningInstance(dlg_model))
            {
                SelectedItem = dlg_model.SelectedItem;
            }
        });
        CustomizeCommand = new GenericAsyncUserCommand(async () =>
        {
            var _types = RealTypes;
            // A tuning alias type is mapped back to its resource type from TypeRenames before the
            // global file lookup; types without an alias are used as they are.
            var type = TypeRenameReverse.TryGetValue(SelectedItem.Type, out var _type) ? _type : SelectedItem.Type;


            // SelectedItem.Instance is decimal text here and is parsed with ulong.Parse;
            // CanCustomize reports whether this parse succeeds with a nonzero result.
            var existing = AppModel.Instance.GlobalFiles.Find(type, ulong.Parse(SelectedItem.Instance));


            // Nothing happens when the referenced resource is not found among the global files.
            if (existing != null)
            {
                var resType = WarehouseResourceClassMap.Instance.GetResourceType(existing.Type);
                var instance = existing.Data(resType);


                // The name offered for the copy comes from the resource's own IDisplayName when
                // that is nonblank, otherwise from SelectedItemName.
                var displayName = "";

                if (instance is IDisplayName _dn)
                {
                    displayName = _dn.DisplayName;
                }
                if (string.IsNullOrWhiteSpace(displayName))
                {
                    displayName = SelectedItemName;
                }

                var newName = await Document.Window.GetNewTuningName(displayName);

                // A blank or null answer from the name dialog cancels the copy.
                if (!string.IsNullOrWhiteSpace(newName))
                {
                    var newThing = instance.Copy();


                    // The copy keeps the original type and group; its instance is the 64-bit FNV
                    // hash of the original instance as text followed by the new name, so the same
                    // name on the same source yields the same key.
                    newThing.Key.Set(new ResourceKey(existing.Type, existing.Group, FNV.Hash64(existing.Instance + newName)));

                    // The copy is added to the open document's package with Zlib compression, then
                    // referenced through its own key so this element points at the new resource.
                    AppModel.Instance.CurrentDocument.Package.Add(newThing, DBPFCompressionType.Zlib);
                    SelectedItem = new ResourceKeyReference()
                    {
                        Type = newThing.Key.Type,
                        Group = newThing.Key.Group,
                        Instance = newThing.Key.Instance.ToString(),
                        Name = newName
                    };
                }
            }
        });
    }

    /// <summary>
    /// Maps a resource type to the tuning types that can appear for it in resource_types; RealTypes
    /// and the reverse map translate between the two.
    /// </summary>
    public static IDictionary<uint, List<uint>> TypeRenames = new Dictionary<uint, List<uint>>
    {
        [DSTImageResource.Type] = new List<uint> { DSTImageResource.TuningType, DSTImageResource.TuningType2 },
        [Shared.IO.Audio.AudioConfigurationResource.Type] = new List<uint> { Shared.IO.Audio.AudioConfigurationResource.TuningType },
    };

    /// <summary>
    /// Inverts TypeRenames into one entry per tuning type pointing at its resource type;
    /// ToDictionary throws during type initialization if one tuning type is listed under two
    /// resource types.
    /// </summary>
    public static IDictionary<uint, uint> TypeRenameReverse = TypeRenames.SelectMany(t => t.Value, (t, tt) => new { k = tt, v = t.Key }).ToDictionary(x => x.k, x => x.v);
    /// <summary>
    /// Types from resource_types exactly as declared, before any alias is replaced.
    /// </summary>
    protected uint[] types;
    private ResourceKeyReference _selectedItem;
    private ICommand _chooseValueCommand;
    private ICommand _customizeCommand;
    private ICommand _locateReferenceCommand;

    public ResourceKeyReference SelectedItem
    {
        get => _selectedItem;
        set
        {
            // Setting the same reference again raises nothing; otherwise the "SelectedItem"
            // notification, raised last, rewrites Value through OnPropertyChanged.
            if (Equals(_selectedItem, value)) return;
            _selectedItem = value;
            IsChanged = true;
            OnPropertyChanged("HasSelectedItem");
            OnPropertyChanged("SelectedItemName");
            OnPropertyChanged("CanCustomize");
            OnPropertyChanged("SelectedItem");
        }
    }

    public bool HasSelectedItem => SelectedItem != null;

    public string SelectedItemName
    {
        get
        {
            if (SelectedItem != null)
            {
                // A stored Path takes precedence over the reference name, shown as its file name
                // without extension.
                if (string.IsNullOrWhiteSpace(Path)) return SelectedItem.Name;
                else return System.IO.Path.GetFileNameWithoutExtension(Path);
            }
            return "[None]";
        }
    }

    public ICommand ChooseValueCommand
    {
        get => _chooseValueCommand;
        protected set
        {
            if (Equals(_chooseValueCommand, value)) return;
            _chooseValueCommand = value;
            IsChanged = true;
            OnPropertyChanged("ChooseValueCommand");
        }
    }

    public ICommand CustomizeCommand
    {
        get => _customizeCommand;
        protected set
        {
            if (Equals(_customizeCommand, value)) return;
            _customizeCommand = value;
            IsChanged = true;
            OnPropertyChanged("CustomizeCommand");
        }
    }

    public ICommand LocateReferenceCommand
    {
        get => _locateReferenceCommand;
        protected set
        {
            if (Equals(_locateReferenceCommand, value)) return;
            _locateReferenceCommand = value;
            IsChanged = true;
            OnPropertyChanged("LocateReferenceCommand");
        }
    }

    /// <summary>
    /// Replaces each declared type that is a tuning alias with its resource type, e.g.
    /// DSTImageResource.TuningType2 becomes DSTImageResource.Type.
    /// </summary>
    public uint[] RealTypes => types.Select(x => new { a = x, t = TypeRenameReverse.ContainsKey(x) ? TypeRenameReverse[x] : x }).Select(x => x.t).ToArray();

    /// <summary>
    /// Instance, GroupId and TypeId each split Value on ':' and read the third, second and first
    /// part as hex; a value without exactly three parts gives 0.
    /// </summary>
    public ulong Instance
    {
        get
        {
            string[] array = base.Value.Split(':');
            if (array.Length == 3)
            {
                return Convert.ToUInt64(array[2], 16);
            }
            return 0uL;
        }
    }

    public uint GroupId
    {
        get
        {
            string[] array = base.Value.Split(':');
            if (array.Length == 3)
            {
                return Convert.ToUInt32(array[1], 16);
            }
            return 0u;
        }
    }

    public uint TypeId
    {
        get
        {
            string[] array = base.Value.Split(':');
            if (array.Length == 3)
            {
                return Convert.ToUInt32(array[0], 16);
            }
            return 0u;
        }
    }

    public IResourceKeyReferenceRepository ResourceKeyRepository => TuningEditorData.ResourceKeyRepository;

    public IEnumerable<ResourceKeyReference> Values => ResourceKeyRepository.FindAll(RealTypes);

    /// <summary>
    /// True only when the instance text parses as a decimal ulong other than 0, so the "[None]"
    /// placeholder from OnValueChanged, with Instance "0", cannot be customized.
    /// </summary>
    public bool CanCustomize => ulong.TryParse(SelectedItem?.Instance, out var x) && x != 0;


    public override void OnPropertyChanged(string propertyName)
    {
        // The picked reference is written into Value as eight, eight and sixteen hex digits joined
        // by ':'; a null selection writes zeros for group and instance.
        if (propertyName == "SelectedItem")
        {
            uint type = 0;
            uint group = 0;
            ulong instance = 0;
            if (SelectedItem != null)
            {
                type = SelectedItem.Type;
                group = SelectedItem.Group;
                ulong.TryParse(SelectedItem.Instance, out instance);
            }

            // A resource type with tuning aliases is stored as the first alias this element
            // declares; if none is declared, FirstOrDefault yields 0 and the next step falls back.
            if (TypeRenames.ContainsKey(type))
            {
                type = TypeRenames[type].FirstOrDefault(x => types.Contains(x));
            }

            // Type 0 falls back to the first declared type, so a cleared selection on an element
            // declaring one type stores that type with zero group and instance.
            if (type == 0) type = types.FirstOrDefault();

            Value = $"{type:X8}:{group:X8}:{instance:X16}";
            Path = SelectedItem?.Path;
            // Comment is null with no selection, and empty rather than null when the reference has
            // no name.
            Comment = SelectedItem != null ? SelectedItem.Name ?? "" : null;
            OnPropertyChanged("HasSelectedItem");
            OnPropertyChanged("SelectedItemName");
        }
        base.OnPropertyChanged(propertyName);
    }

    public override XElement EmitClientBinaryData()
    {
        return base.EmitClientBinaryData();
    }

    public override XElement SaveData()
    {
        return base.SaveData();
    }

    /// <summary>
    /// Null becomes a placeholder reference named "[None]" with instance "0"; otherwise Comment and
    /// Value take the reference's name and instance text directly, without the hex key formatting
    /// done in OnPropertyChanged.
    /// </summary>
    protected virtual void OnValueChanged(ResourceKeyReference x)
    {
        if (x == null)
        {
            SelectedItem = new ResourceKeyReference()
            {
                Name = "[None]",
                Instance = "0",
                Type = 0
            };
        }
        else
        {
            Comment = x?.Name;
            Value = x?.Instance;
        }
    }

    public override void LoadData(XElement e)
    {
        base.LoadData(e);
        // Runs after base.LoadData has set Value, so Instance and RealTypes reflect the loaded
        // text before the repository lookup sets SelectedItem.
        SelectedItem = ResourceKeyRepository.Find(Instance, RealTypes);
    }
}
