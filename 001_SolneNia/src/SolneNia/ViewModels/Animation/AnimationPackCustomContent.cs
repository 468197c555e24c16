// The animation editor's content: a package of clips (an animation or pose pack) opened in the
// studio. The window's new-animation dialog is handed one; the members its editors call come in
// with them.
using SolneNia.Data;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.Animation
{
    public class AnimationPackCustomContent : Sims4CustomContent
    {
        public AnimationPackCustomContent(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage)
            : base(window, remoteSource, localPackage, null)
        {
        }
    }
}
