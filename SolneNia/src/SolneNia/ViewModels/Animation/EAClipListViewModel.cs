/*
 * Holds a Sims4FileTable in Global, which only this class can set.
 */
using SolneNia.Data.FileDb;

namespace SolneNia.ViewModels.Animation;

public class EAClipListViewModel {
    public Sims4FileTable Global { get; private set; }
}
