/*
 * A Script clip event adds no fields and inherits ClipEvent's Read and Write unchanged.
 */
namespace SolneNia.Data.IO.Animation;

public class ScriptEvent : ClipEvent
{
    public ScriptEvent(ClipResource clip)
        : base(ClipEventType.Script, clip)
    {
    }
}
