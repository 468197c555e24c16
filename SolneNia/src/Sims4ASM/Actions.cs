namespace Sims4ASM
{
    /// <summary>
    /// The Stop action, one of the other actions an Actions list names by tag.
    /// </summary>
    public class Stop : AsmAction
    {
    }

    /// <summary>
    /// The SetMirror action, one of the other actions an Actions list names by tag.
    /// </summary>
    public class SetMirror : AsmAction
    {
    }

    /// <summary>
    /// The TrackOffset action, one of the other actions an Actions list names by tag.
    /// </summary>
    public class TrackOffset : AsmAction
    {
    }

    /// <summary>
    /// The ActorMask action, one of the other actions an Actions list names by tag.
    /// </summary>
    public class ActorMask : AsmAction
    {
    }

    /// <summary>
    /// The Blend1D action, one of the other actions an Actions list names by tag.
    /// </summary>
    public class Blend1D : AsmAction
    {
    }
}
