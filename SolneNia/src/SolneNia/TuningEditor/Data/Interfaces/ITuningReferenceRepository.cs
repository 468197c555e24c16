/*
 * Tuning reference store with an Init step, all references, game tunings, and FindAll filtered by
 * type and class restriction.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data.Interfaces
{
    public interface ITuningReferenceRepository
    {
        IEnumerable<TuningReference> GameTunings { get; }

        void Init();
        IEnumerable<TuningReference> All();
        IEnumerable<TuningReference> FindAll(string type, string class_restriction);
    }
}
