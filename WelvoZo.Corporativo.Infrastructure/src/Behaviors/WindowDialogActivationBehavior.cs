/*
 * Gives the dialog activation behaviour a plain WPF Window behind the IWindow interface. Each
 * wrapper creates one window and forwards content, owner, style, the Closed event, Show and Close
 * straight to it.
 */
using System;
using System.Windows;

namespace WelvoZo.Corporativo.Infrastructure.Behaviors
{
    public class WindowDialogActivationBehavior : DialogActivationBehavior
    {
        protected override IWindow CreateWindow()
        {
            return new WindowWrapper();
        }
    }

    public class WindowWrapper : IWindow
    {
        private readonly Window window;

        public WindowWrapper()
        {
            window = new Window();
        }

        public event EventHandler Closed
        {
            add { window.Closed += value; }
            remove { window.Closed -= value; }
        }

        public object Content
        {
            get { return window.Content; }
            set { window.Content = value; }
        }

        public object Owner
        {
            get { return window.Owner; }
            // An owner that is not a Window becomes null through the as cast, so the window is
            // left without an owner.
            set { window.Owner = value as Window; }
        }

        public Style Style
        {
            get { return window.Style; }
            set { window.Style = value; }
        }

        public void Show()
        {
            window.Show();
        }

        public void Close()
        {
            window.Close();
        }
    }
}
