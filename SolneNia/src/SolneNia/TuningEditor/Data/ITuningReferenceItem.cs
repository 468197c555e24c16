/*
 * A tuning reference whose name and instance are both settable strings.
 */
namespace SolneNia.TuningEditor.Data
{
    public interface ITuningReferenceItem
    {
        string Name { get; set; }
        string Instance { get; set; }
    }
}
