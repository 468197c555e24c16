/*
 * Supplies animation clip metadata entries as an enumerable sequence.
 */
using SolneNia.Data.FileDb.Models;
using System.Collections.Generic;

namespace SolneNia.ViewModels.Animation
{
    public interface IAnimationListProvider
    {
        IEnumerable<ClipContentMetadata> AnimationItems { get; }
    }
}
