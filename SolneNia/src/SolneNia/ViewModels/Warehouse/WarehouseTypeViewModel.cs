using System;

namespace SolneNia.ViewModels.Warehouse;

/// <summary>
/// A resource class of the warehouse's type lists (WarehouseResourceClassMap.Types).
/// </summary>
public class WarehouseTypeViewModel : ViewModelBase
{
    public WarehouseTypeViewModel(Type type, uint typeId)
    {
        Type = type;
        TypeId = typeId;
    }

    public Type Type { get; }

    public uint TypeId { get; }

    /// <summary>
    /// The class's name from the program's strings, else the class name itself.
    /// </summary>
    public string LocalizedName => Localization.Get(Type.Name) ?? Type.Name;
}
