/*
 * Holds a source path, a TDescRepository and a sequence of source strings.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    public interface ITDescSource
    {
        string SourcePath { get; set; }
        TDescRepository Repository { get; set; }
        IEnumerable<string> Sources { get; }
    }
}
