// Stand-in for ComponentOne's C1.WPF event argument types (PropertyChangedEventArgs<T>,
// CancelSourceEventArgs, ItemPreparedEventArgs, SourcedEventArgs).
using System;
using System.ComponentModel;
using System.Windows;

namespace C1.WPF
{
    /// <summary>The new value of a property that a C1 control reports through an event.</summary>
    public class PropertyChangedEventArgs<T> : EventArgs
    {
        public PropertyChangedEventArgs(T newValue)
        {
            NewValue = newValue;
        }

        public T NewValue { get; private set; }
    }

    /// <summary>A cancellable event about Source (for example a tab item that is closing).</summary>
    public class CancelSourceEventArgs : CancelEventArgs
    {
        public CancelSourceEventArgs(object source)
        {
            Source = source;
        }

        public object Source { get; private set; }
    }

    /// <summary>Raised when a container element has been prepared for an item.</summary>
    public class ItemPreparedEventArgs : EventArgs
    {
        public ItemPreparedEventArgs(FrameworkElement element)
        {
            Element = element;
        }

        public FrameworkElement Element { get; private set; }
    }

    /// <summary>The arguments of C1's ItemExpanding event; 003 names the type in a handler that nothing hooks.</summary>
    public class SourcedEventArgs : EventArgs
    {
    }
}
