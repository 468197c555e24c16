// Stands in for MahApps.Metro, namespace MahApps.Metro.Controls.Dialogs: the program only imports
// the namespace (ColorPaletteManagerViewModel) and calls none of its members, so it holds a bare
// placeholder type.
namespace MahApps.Metro.Controls.Dialogs
{
    public static class DialogManager
    {
    }
}
