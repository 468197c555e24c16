/*
 * Exposes additional 3D geometry models attached to an object.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace SolneNia.ViewModels
{
    public interface IExtraModels
    {
        IEnumerable<GeometryModel3D> ExtraModels{ get;}
    }
}
