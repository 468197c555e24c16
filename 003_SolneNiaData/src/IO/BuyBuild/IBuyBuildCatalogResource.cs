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
	}
}
