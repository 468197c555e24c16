/*
 * Adds index-to-resource lookup, and its reverse, to block resolution.
 */
namespace SolneNia.Data.IO.Core
{
	public interface IReferenceList : ILinkedResourceProvider
	{
		PackedResource GetResource(int index);
		int GetResourceIndex(PackedResource resource);
	}
}
