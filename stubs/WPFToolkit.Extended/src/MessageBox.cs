// Stand-in for the Extended WPF Toolkit's MessageBox (not served by any package feed): the four
// Show forms this project calls, each showing a modal message box and returning the user's
// answer.
using System.Windows;

namespace Microsoft.Windows.Controls
{
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button);
        }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button, icon);
        }

        public static MessageBoxResult Show(string messageText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            return System.Windows.MessageBox.Show(messageText, caption, button, icon, defaultResult);
        }

        public static MessageBoxResult Show(Window owner, string messageText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            if (owner == null)
                return Show(messageText, caption, button, icon);
            return System.Windows.MessageBox.Show(owner, messageText, caption, button, icon);
        }
    }
}
