namespace SolneNia.ViewModels.Warehouse
{
    /// <summary>
    /// One entry of the Cruiser's type filter: a resource class with its selection. The entry with
    /// a null Type stands for every type not in the list.
    /// </summary>
    public class CruiserTypeOption : ViewModelBase
    {
        private readonly CruiserViewModel parent;
        private bool selected;

        public CruiserTypeOption(CruiserViewModel parent, WarehouseTypeViewModel type)
        {
            this.parent = parent;
            Type = type;
        }

        public WarehouseTypeViewModel Type { get; }

        /// <summary>
        /// Toggling an option refilters the Cruiser's list.
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                SetSelected(value);
                parent.Update();
            }
        }

        /// <summary>
        /// Sets the selection without refiltering, for the all and none commands, which refilter
        /// once afterwards.
        /// </summary>
        public void SetSelected(bool value)
        {
            selected = value;
            OnPropertyChanged(nameof(Selected));
        }

        public string Name => Type == null || Type.Type == typeof(Data.IO.Core.UnknownResource) ? "Unknown" : WarehouseResourceViewModelBase.SplitCamelCase(Type.Type.Name);
    }
}
