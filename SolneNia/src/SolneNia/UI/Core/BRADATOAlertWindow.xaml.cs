/*
 * Builds and shows a modal message box with up to two labelled buttons and an optional "do not
 * show again" check box. Alert and Confirm both go through Show, which sets the title, text,
 * labels and visibility. Show then blocks in ShowDialog until a button handler sets DialogResult
 * and closes the window. After that it reads the check box into the out parameter and returns the
 * dialog result.
 */
using SolneNia.Resources;
using Serilog;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace SolneNia.UI.Core
{
    public partial class BRADATOAlertWindow : BRADATOWindow
    {
        public BRADATOAlertWindow()
        {
            InitializeComponent();
        }

        public static void Alert(Window owner, string title, string message, bool canHide, out bool doNotShowAgain)
        {
            Show(owner, title, message, canHide, out doNotShowAgain, yes: Strings.generic_ok);
        }

        public static bool Confirm(Window owner, string title, string message, bool canHide, out bool doNotShowAgain, string yes = null, string no = null)
        {
            yes = yes ?? Strings.generic_yes;
            no = no ?? Strings.generic_no;
            // Only an explicit true counts as a yes, so any other result, such as closing the
            // window without pressing Yes, gives false.
            return Show(owner, title, message, canHide, out doNotShowAgain, yes: yes, no: no) == true;
        }

        public static bool? Show(Window owner, string title, string message, bool canHide, out bool doNotShowAgain, string yes=null, string no = null)
        {
            var win = new BRADATOAlertWindow();
            win.Title = title ?? "";
            win.Owner = owner;
            win.MessageText.Text = message;
            
            // An empty or whitespace label hides its button. For example, Alert passes only yes,
            // so a single OK button shows and takes the initial focus.
            if(string.IsNullOrWhiteSpace(no))
            {
                win.NoButton.Visibility = Visibility.Collapsed;
                FocusManager.SetFocusedElement(win, win.YesButton);
            }
            else
                win.NoButton.Content = no;

            if (string.IsNullOrWhiteSpace(yes))
                win.YesButton.Visibility = Visibility.Collapsed;
            else
                win.YesButton.Content = yes;
            


            // Hidden rather than Collapsed keeps the check box's layout space, so the dialog size
            // does not change.
            if(!canHide)
                win.DoNotShow.Visibility = Visibility.Hidden;
            
            win.ShowDialog();
            // This is read after ShowDialog returns, so it holds the state of the check box when
            // the window closed.
            doNotShowAgain = win.DoNotShow.IsChecked == true;

            return win.DialogResult;
        }
        /// <summary>
        /// Setting DialogResult is what makes ShowDialog in Show return this value.
        /// </summary>
        private void NoButton_MouseDown(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void YesButton_MouseDown(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
