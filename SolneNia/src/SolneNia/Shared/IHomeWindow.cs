/*
 * A window that also carries a settable MainWindowViewModel.
 */
namespace SolneNia.Shared
{
    public interface IHomeWindow : IWindow
    {
        MainWindowViewModel ViewModel { get; set; }
    }
}
