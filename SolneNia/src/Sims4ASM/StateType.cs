/*
 * State types named with the keywords private and public, escaped with @.
 */
namespace Sims4ASM
{
    public enum StateType
	{
		@private, // 0
		@public, // 1
	}
}
