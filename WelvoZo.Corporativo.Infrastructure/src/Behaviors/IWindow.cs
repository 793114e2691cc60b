/*
 * Describes a window through its content, owner, style, Show, Close and Closed event.
 */
using System;
using System.Windows;

namespace WelvoZo.Corporativo.Infrastructure.Behaviors
{
    public interface IWindow
    {
        event EventHandler Closed;

        object Content { get; set; }

        object Owner { get; set; }

        Style Style { get; set; }

        void Show();

        void Close();
    }
}
