/*
 * Dialog contract exposing the animation clip the user selected.
 */
using SolneNia.ViewModels;

namespace SolneNia;

public interface IClipExtractorDialog
{
    AnimationItem SelectedClip { get; }
}
