/*
 * Root tuning with an instance name and id, plus a SimData group.
 */
namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public interface ITuningRoot
    {
        string InstanceName { get; set; }
        ulong Instance { get; set; }
        uint SimDataGroup { get; }
    }
}
