/*
 * Catalog content add-on: Init with the content, hooks for swatch add and remove, and a
 * ShouldHandle check.
 */
namespace SolneNia.ViewModels.Generic
{
	public interface ICatalogCustomContentAddon
	{
		void OnSwatchAdded(ISims4SwatchContent c);
        void OnSwatchRemoved(ISims4SwatchContent c);
		bool ShouldHandle(ISims4SwatchContent c);
        void Init(CatalogSims4CustomContent cc);
	}
}
