/*
 * Exposes the animation clip that is currently selected.
 */
namespace SolneNia.ViewModels.Animation
{
    public interface IExportEAClipWindow
    {
        public AnimationItem SelectedClip { get; }
    }
}
