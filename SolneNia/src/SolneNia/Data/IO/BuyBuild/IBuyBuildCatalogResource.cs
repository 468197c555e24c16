using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild
{
	/// <summary>
	/// Catalog resource that has both swatch data and the shared product block held in Common.
	/// </summary>
	public interface IBuyBuildCatalogResource : ISwatchResource
	{
		/// <summary>
		/// Product data shared by catalog resources; the setter lets editors swap the whole block.
		/// </summary>
		CTProduct Common { get; set; }

		/// <summary>
		/// The swatch sort order is the product block's colour sort priority, unless the resource
		/// gives its own.
		/// </summary>
		int ISwatchResource.SortField { get => Common.SwatchColorsSortPriority; set => Common.SwatchColorsSortPriority = (ushort)value; }
	}
}
