namespace Sims4ASM
{
    /// <summary>
    /// One item of a controller's TransitionClassList.
    /// </summary>
    public class Transition
    {
    }
}
