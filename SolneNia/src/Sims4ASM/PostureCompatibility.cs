/*
 * Two posture compatibility levels: full body or upper body.
 */
namespace Sims4ASM
{
    public enum PostureCompatibility
	{
		FullBody,
		UpperBody
	}
}
