/*
 * Exposes a sequence of additional models, typed only as object.
 */
using System.Collections.Generic;

namespace SolneNia.Shared.ViewModels
{
    public interface IExtraModels
    {
        IEnumerable<object> ExtraModels { get; }
    }
}
