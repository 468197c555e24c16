/*
 * Wraps one tuning resource pointer for the editor list. The tuning resource is fetched from the
 * editor's package on first use and then cached. SimData is looked up again on every access by
 * matching instance. Commands forward to the owning editor.
 */
using System;
using System.Linq;
using System.Windows.Input;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tuning;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Warehouse;

namespace SolneNia.TuningEditor.Models;

public class TuningEditorItem : ViewModelBase, IDisposable
{
    /// <summary>
    /// Held weakly so the item does not keep the editor alive; TuningEditor yields null once the
    /// editor is collected.
    /// </summary>
    private readonly WeakReference tuningEditorModel;

    private TuningResourceBase resource;

    public TuningEditorItem(TuningEditorModel tuningEditorModel, IDBPFResourcePointer i)
    {
        this.tuningEditorModel = new WeakReference(tuningEditorModel);
        Pointer = i;
    }

    public IDBPFResourcePointer Pointer { get; }

    public TuningEditorModel TuningEditor => tuningEditorModel.Target as TuningEditorModel;
    /// <summary>
    /// Loaded once and cached in resource; the editor must still be alive here, since it is
    /// dereferenced without a null check.
    /// </summary>
    public TuningResourceBase TuningResource => resource ??= (TuningResourceBase)TuningEditor.StudioDocument.Package.FetchResource(
        WarehouseResourceClassMap.Instance.GetResourceType(Pointer.Type), Pointer, false);

    public SimDataResource SimData
    {
        get
        {
            var key = Pointer;
            SimDataResource result = null;
            // Matches on instance only and takes the first SimData found; not cached, and null
            // when none exists.
            var pointer = TuningEditor.StudioDocument.Package.FindByTypeAndInstance(SimDataResource.Type, key.Instance).FirstOrDefault();
            if (null != pointer)
            {
                result = TuningEditor.StudioDocument.Package.FetchResource<SimDataResource>(pointer);
            }
            return result;
        }
    }

    public string DisplayName => TuningResource.DisplayName;
    public string GroupName =>
        string.IsNullOrWhiteSpace(TuningResource.Class) ? "Module" : Util.StringUtil.SplitCamelCase(TuningResource.Class);

    public ICommand DeleteTuning => TuningEditor?.DeleteTuning;

    public ICommand RenameTuning => TuningEditor?.RenameTuning;

    public ICommand DuplicateTuning => TuningEditor?.DuplicateTuning;
    /// <summary>
    /// The group is narrowed to its low 16 bits through short before becoming a PackID.
    /// </summary>
    public PackID PackID => (PackID)(short)Pointer.Group;

    public void Dispose()
    {
    }

    public override string ToString() => DisplayName;
}
