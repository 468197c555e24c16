// The other actions an Actions list names by tag: Stop, SetMirror, TrackOffset, ActorMask and
// Blend1D.
namespace Sims4ASM
{
    public class Stop : AsmAction
    {
    }

    public class SetMirror : AsmAction
    {
    }

    public class TrackOffset : AsmAction
    {
    }

    public class ActorMask : AsmAction
    {
    }

    public class Blend1D : AsmAction
    {
    }
}
