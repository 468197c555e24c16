using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Items
{
    /// <summary>
    /// A tuning value naming a resource by type, group and instance, as the tuning editor's pickers
    /// list it.
    /// </summary>
    public class ResourceKeyReference : TunableReferenceItem
    {
        public uint Type { get; set; }

        public uint Group { get; set; }

        /// <summary>
        /// The file the resource came from, when it was imported; empty otherwise.
        /// </summary>
        public string Path { get; set; }
    }
}
