using System.Windows;

namespace SolneNia.Behaviors;

/// <summary>
/// Base of the program's control behaviors: Attach hands the control in and runs OnSetup; when
/// the control unloads, OnCleanup runs and the behavior lets go of it.
/// </summary>
public abstract class BehaviorBase<T> where T : FrameworkElement
{
    public T AssociatedObject { get; private set; }

    public void Attach(T associatedObject)
    {
        AssociatedObject = associatedObject;
        AssociatedObject.Unloaded += OnUnloaded;
        OnSetup();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        AssociatedObject.Unloaded -= OnUnloaded;
        OnCleanup();
        AssociatedObject = null;
    }

    protected virtual void OnSetup()
    {
    }

    protected virtual void OnCleanup()
    {
    }
}
