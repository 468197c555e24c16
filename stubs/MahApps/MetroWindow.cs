// Stands in for MahApps.Metro, namespace MahApps.Metro.Controls: the styled window that the
// program's window base (BRADATOWindow) derives from; here a plain Window.
using System.Windows;

namespace MahApps.Metro.Controls
{
    public class MetroWindow : Window
    {
    }
}
