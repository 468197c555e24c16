/*
 * Resolves an indexed block to a ResourceLink, optionally limited to given PackedResource types.
 */
namespace SolneNia.Data.IO.Core
{
	public interface ILinkedResourceProvider
	{
		ResourceLink GetBlock<T1>(int index) where T1 : PackedResource;
		ResourceLink GetBlock<T1, T2>(int index) where T1 : PackedResource where T2 : PackedResource;
		ResourceLink GetBlock(int index, System.Type[] resource_types);
		/// <summary>
		/// This is the reverse lookup: it maps a link back to its uint index.
		/// </summary>
		uint GetBlockIndex(ResourceLink block);
	}
}
