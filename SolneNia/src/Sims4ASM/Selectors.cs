namespace Sims4ASM
{
    /// <summary>
    /// A selector action of an Actions list (the ParameterSelector tag).
    /// </summary>
    public class ParameterSelector : AsmAction
    {
    }

    /// <summary>
    /// A selector action of an Actions list (the PostureSelector tag).
    /// </summary>
    public class PostureSelector : AsmAction
    {
    }

    /// <summary>
    /// A selector action of an Actions list (the RandomSelector tag).
    /// </summary>
    public class RandomSelector : AsmAction
    {
    }
}
