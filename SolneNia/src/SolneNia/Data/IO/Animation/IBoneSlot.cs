/*
 * A slot identified by a name that can be read and set.
 */
namespace SolneNia.Data.IO.Animation
{
	public interface IBoneSlot
	{
		string Name { get; set; }
	}
}
