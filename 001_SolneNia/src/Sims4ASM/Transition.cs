// Transition: one item of a controller's TransitionClassList.
namespace Sims4ASM
{
    public class Transition
    {
    }
}
