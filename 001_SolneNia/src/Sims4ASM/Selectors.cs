// The selector actions of an Actions list (the ParameterSelector, PostureSelector and
// RandomSelector tags).
namespace Sims4ASM
{
    public class ParameterSelector : AsmAction
    {
    }

    public class PostureSelector : AsmAction
    {
    }

    public class RandomSelector : AsmAction
    {
    }
}
