/*
 * Posture families with lowercase member names; none is the zero value.
 */
namespace Sims4ASM
{
    public enum PostureFamily
	{
		none,
		stand,
		sit,
		movingStand,
		layDown,
	}
}
