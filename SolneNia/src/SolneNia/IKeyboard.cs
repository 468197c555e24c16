/*
 * Reports which modifier keys, Shift, Ctrl, Command or Alt, are held.
 */
namespace SolneNia;

public interface IKeyboard
{
    bool IsShiftPressed { get; }
    bool IsCtrlPressed { get; }
    bool IsCommandPressed { get; }
    bool IsAltPressed { get; }
}
