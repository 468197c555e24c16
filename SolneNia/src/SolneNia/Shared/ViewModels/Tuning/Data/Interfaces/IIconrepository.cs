/*
 * Returns image references through a single parameterless FindAll query.
 */
using System.Collections.Generic;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Interfaces
{
    public interface IIconrepository
    {
        IEnumerable<ImageReference> FindAll();
    }
}
