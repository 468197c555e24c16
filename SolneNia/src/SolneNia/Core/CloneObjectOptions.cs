/*
 * Holds the on/off switches for a clone operation as a bindable view model that can also be saved
 * with XmlSerializer. Each property setter returns early when the new value equals the current
 * one; otherwise it stores the value, sets IsChanged and raises a change notification carrying the
 * property's name. The constructors assign every switch through these setters. Externalize and
 * CloneProductStyle are excluded from XML, so a loaded instance keeps the values the parameterless
 * constructor gave them.
 */
using System.Xml.Serialization;
using SolneNia.ViewModels;

namespace SolneNia.Core;

public class CloneObjectOptions : ViewModelBase {

    /// <summary>
    /// XmlSerializer requires a true parameterless constructor, and a constructor whose parameters
    /// are all optional does not count as one. Passing only clone_icon = true leaves every other
    /// argument at its default, so this builds the same object as calling the full constructor with
    /// no arguments.
    /// </summary>
    public CloneObjectOptions() : this(true) {}

    /// <summary>
    /// Every flag defaults to true except clone_product_style, clone_all, externalize and
    /// low_instance, which default to false. Callers can override single flags by name, for example
    /// CloneObjectOptions(renumber: false), and keep the rest.
    /// </summary>
    public CloneObjectOptions(bool clone_icon = true,
                              bool clone_rig = true,
                              bool clone_slot = true,
                              bool clone_model = true,
                              bool clone_footprint = true,
                              bool clone_product_style = false,
                              bool clone_string = true,
                              bool renumber = true,
                              bool clone_lite = true,
                              bool clone_mtbl = true,
                              bool clone_all = false,
                              bool externalize = false,
                              bool low_instance = false,
                              bool sequential = true,
                              bool clone_textures = true,
                              bool clone_definition = true,
                              bool clone_catalog = true,
                              bool clone_cutouts = true,
                              bool clone_thumbnails = true) {

        // The backing fields start false, so an argument of false matches the field and the setter
        // returns without raising anything. Each true argument runs the full setter, so an
        // instance built with the defaults already has IsChanged set to true unless a caller
        // resets it afterwards.
        CloneIcon = clone_icon;
        CloneRig = clone_rig;
        CloneSlot = clone_slot;
        CloneModel = clone_model;
        CloneFootprint = clone_footprint;
        CloneProductStyle = clone_product_style;
        CloneString = clone_string;
        Renumber = renumber;
        CloneLite = clone_lite;
        CloneMtbl = clone_mtbl;
        CloneAll = clone_all;
        Externalize = externalize;
        LowInstance = low_instance;
        Sequential = sequential;
        CloneTextures = clone_textures;
        CloneDefinition = clone_definition;
        CloneCatalog = clone_catalog;
        CloneCutouts = clone_cutouts;
        CloneThumbnails = clone_thumbnails;

    }

    /// <summary>
    /// The same pattern repeats for every flag below. For example, setting CloneThumbnails to true
    /// while it is false stores the value, marks the object changed and notifies once; setting it
    /// to true again returns before any of that happens.
    /// </summary>
    bool _cloneThumbnails;
    public bool CloneThumbnails { get => _cloneThumbnails;
                               set { if (_cloneThumbnails == value) return; _cloneThumbnails = value;
                                     IsChanged = true; OnPropertyChanged(nameof(CloneThumbnails));
                               } }

    bool _cloneCutouts;
    public bool CloneCutouts { get => _cloneCutouts;
                               set { if (_cloneCutouts == value) return; _cloneCutouts = value;
                                     IsChanged = true; OnPropertyChanged(nameof(CloneCutouts));
                               } }

    bool _cloneDefinition;
    public bool CloneDefinition { get => _cloneDefinition;
                               set { if (_cloneDefinition == value) return; _cloneDefinition = value;
                                     IsChanged = true; OnPropertyChanged(nameof(CloneDefinition));
                               } }

    bool _cloneCatalog;
    public bool CloneCatalog { get => _cloneCatalog;
                               set { if (_cloneCatalog == value) return; _cloneCatalog = value;
                                     IsChanged = true; OnPropertyChanged(nameof(CloneCatalog));
                               } }

    bool _cloneTextures;
    public bool CloneTextures { get => _cloneTextures;
                               set { if (_cloneTextures == value) return; _cloneTextures = value;
                                     IsChanged = true; OnPropertyChanged(nameof(CloneTextures));
                               } }

    bool _sequential;
    public bool Sequential { get => _sequential;
                             set { if (_sequential == value) return; _sequential = value;
                                   IsChanged = true; OnPropertyChanged(nameof(Sequential));
                             } }

    bool _lowInstance;
    public bool LowInstance { get => _lowInstance;
                              set { if (_lowInstance == value) return; _lowInstance = value;
                                    IsChanged = true; OnPropertyChanged(nameof(LowInstance));
                              } }

    bool _externalize;
    /// <summary>
    /// XmlIgnore keeps this flag out of both writing and reading. After deserialization it holds
    /// false, the value the parameterless constructor assigned, whatever was set before saving.
    /// </summary>
    [XmlIgnore] public bool Externalize { get => _externalize;
                               set { if (_externalize == value) return; _externalize = value;
                                     IsChanged = true; OnPropertyChanged(nameof(Externalize));
                               } }

    bool _cloneAll;
    /// <summary>
    /// Changing this flag leaves every other flag in this class untouched. Each switch is
    /// independent here, so any combination of values can be stored.
    /// </summary>
    public bool CloneAll { get => _cloneAll;
                           set { if (_cloneAll == value) return; _cloneAll = value;
                                 IsChanged = true; OnPropertyChanged(nameof(CloneAll));
                           } }

    bool _cloneMtbl;
    public bool CloneMtbl { get => _cloneMtbl;
                            set { if (_cloneMtbl == value) return; _cloneMtbl = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneMtbl));
                            } }

    /// <summary>
    /// This flag is written to and read back from XML like the others, together with the flags that
    /// are not marked XmlIgnore.
    /// </summary>
    bool _renumber;
    public bool Renumber { get => _renumber;
                           set { if (_renumber == value) return; _renumber = value;
                                 IsChanged = true; OnPropertyChanged(nameof(Renumber));
                           } }

    bool _cloneLite;
    public bool CloneLite { get => _cloneLite;
                            set { if (_cloneLite == value) return; _cloneLite = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneLite));
                            } }

    bool _cloneString;
    public bool CloneString { get => _cloneString;
                            set { if (_cloneString == value) return; _cloneString = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneString));
                            } }

    bool _cloneProductStyle;
    /// <summary>
    /// Like Externalize, this flag is skipped by XmlSerializer. It comes back false after loading,
    /// because the constructor default for clone_product_style is false.
    /// </summary>
    [XmlIgnore] public bool CloneProductStyle { get => _cloneProductStyle;
                            set { if (_cloneProductStyle == value) return; _cloneProductStyle = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneProductStyle));
                            } }

    bool _cloneFootprint;
    public bool CloneFootprint { get => _cloneFootprint;
                                 set { if (_cloneFootprint == value) return; _cloneFootprint = value;
                                       IsChanged = true; OnPropertyChanged(nameof(CloneFootprint));
                                 } }

    bool _cloneSlot;
    public bool CloneSlot { get => _cloneSlot;
                            set { if (_cloneSlot == value) return; _cloneSlot = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneSlot));
                            } }

    bool _cloneModel;
    public bool CloneModel { get => _cloneModel;
                             set { if (_cloneModel == value) return; _cloneModel = value;
                                   IsChanged = true; OnPropertyChanged(nameof(CloneModel));
                             } }

    bool _cloneRig;
    public bool CloneRig { get => _cloneRig;
                           set { if (_cloneRig == value) return; _cloneRig = value;
                                 IsChanged = true; OnPropertyChanged(nameof(CloneRig));
                           } }

    /// <summary>
    /// This is the last flag the constructor sets from its first parameter. It is the only argument
    /// the parameterless constructor passes explicitly, as true, which matches its own default.
    /// </summary>
    bool _cloneIcon;
    public bool CloneIcon { get => _cloneIcon;
                            set { if (_cloneIcon == value) return; _cloneIcon = value;
                                  IsChanged = true; OnPropertyChanged(nameof(CloneIcon));
                            } }
}
