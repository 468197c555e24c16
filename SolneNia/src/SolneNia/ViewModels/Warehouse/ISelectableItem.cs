namespace SolneNia.ViewModels.Warehouse
{
	/// <summary>
	/// Represents an item that is selectable in a list view.
	/// </summary>
	public interface ISelectableItem
    {
		/// <summary>
		/// Gets or sets whether the item is selected.
		/// </summary>
		bool IsSelected { get; set; }
    }
}
