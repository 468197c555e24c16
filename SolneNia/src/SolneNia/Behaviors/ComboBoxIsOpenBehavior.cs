/*
 * Opens the ComboBox's drop-down whenever it gains focus, attaching the handler on setup and
 * detaching it on cleanup through the base behavior's hooks.
 */
using System.Windows;
using System.Windows.Controls;

namespace SolneNia.Behaviors;

public class ComboBoxIsOpenBehavior : BehaviorBase<ComboBox>
{
    protected override void OnSetup()
    {
        base.OnSetup();
        AssociatedObject.GotFocus += OnGotFocus;
    }

    private static void OnGotFocus(object sender, RoutedEventArgs e)
    {
        if (sender is ComboBox cb)
        {
            cb.IsDropDownOpen = true;
        }
    }

    protected override void OnCleanup()
    {
        base.OnCleanup();
        // AssociatedObject may already be null during cleanup, so detach only when it is still
        // set.
        if (AssociatedObject != null)
        {
            AssociatedObject.GotFocus -= OnGotFocus;
        }
    }
}
