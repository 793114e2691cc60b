// Stand-in for ComponentOne's C1.WPF.C1DragDropManager: registers drag sources and drop targets
// and runs the drag with WPF's own DragDrop, raising DragOver and DragDrop when a registered
// source is over or dropped on one of this manager's registered targets.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace C1.WPF
{
    public enum DragDropEffect
    {
        None,
        Move,
        Copy,
        Link
    }

    public delegate void DragDropEventHandler(object source, DragDropEventArgs e);

    public class DragDropEventArgs : EventArgs
    {
        public DragDropEventArgs(object dragSource, object dropTarget)
        {
            DragSource = dragSource;
            DropTarget = dropTarget;
        }

        /// <summary>The registered element that is being dragged.</summary>
        public object DragSource { get; private set; }

        /// <summary>The registered target (the innermost one under the pointer).</summary>
        public object DropTarget { get; private set; }
    }

    /// <summary>What a drag started by a C1DragDropManager carries in its data object.</summary>
    internal sealed class DragPayload
    {
        internal const string Format = "C1.WPF.C1DragDropManager";

        internal C1DragDropManager Manager;
        internal UIElement Source;
        internal DragDropEffect Effect;

        internal static DragPayload From(IDataObject data)
        {
            return data != null && data.GetDataPresent(Format) ? data.GetData(Format) as DragPayload : null;
        }

        internal static DragDropEffects ToWpf(DragDropEffect effect)
        {
            switch (effect)
            {
                case DragDropEffect.Move: return DragDropEffects.Move;
                case DragDropEffect.Copy: return DragDropEffects.Copy;
                case DragDropEffect.Link: return DragDropEffects.Link;
                default: return DragDropEffects.None;
            }
        }
    }

    public class C1DragDropManager
    {
        private readonly Dictionary<UIElement, KeyValuePair<DragDropEffect, ModifierKeys>> _sources =
            new Dictionary<UIElement, KeyValuePair<DragDropEffect, ModifierKeys>>();
        private readonly HashSet<UIElement> _targets = new HashSet<UIElement>();
        private UIElement _pressed;
        private Point _pressPoint;

        public event DragDropEventHandler DragOver;
        public event DragDropEventHandler DragDrop;

        /// <summary>Lets the user drag source with the mouse while the given modifier keys are down.</summary>
        public void RegisterDragSource(UIElement source, DragDropEffect effect, ModifierKeys modifiers)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (!_sources.ContainsKey(source))
            {
                source.PreviewMouseLeftButtonDown += Source_PreviewMouseLeftButtonDown;
                source.PreviewMouseMove += Source_PreviewMouseMove;
            }
            _sources[source] = new KeyValuePair<DragDropEffect, ModifierKeys>(effect, modifiers);
        }

        /// <summary>Adds target to the drop targets (register true) or takes it out (false).</summary>
        public void RegisterDropTarget(UIElement target, bool register)
        {
            if (target == null) throw new ArgumentNullException("target");
            if (register && _targets.Add(target))
            {
                target.AllowDrop = true;
                target.DragOver += Target_DragOver;
                target.Drop += Target_Drop;
            }
            else if (!register && _targets.Remove(target))
            {
                target.DragOver -= Target_DragOver;
                target.Drop -= Target_Drop;
            }
        }

        private void Source_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _pressed = (UIElement)sender;
            _pressPoint = e.GetPosition(_pressed);
        }

        private void Source_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            var source = (UIElement)sender;
            if (_pressed != source || e.LeftButton != MouseButtonState.Pressed)
                return;
            Vector moved = e.GetPosition(source) - _pressPoint;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance &&
                Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            var registration = _sources[source];
            if (Keyboard.Modifiers != registration.Value)
                return;

            _pressed = null;
            var payload = new DragPayload { Manager = this, Source = source, Effect = registration.Key };
            var data = new DataObject(DragPayload.Format, payload);
            System.Windows.DragDrop.DoDragDrop(source, data, DragPayload.ToWpf(registration.Key));
        }

        private void Target_DragOver(object sender, DragEventArgs e)
        {
            var payload = DragPayload.From(e.Data);
            if (payload == null || payload.Manager != this)
                return;
            var handler = DragOver;
            if (handler != null)
                handler(this, new DragDropEventArgs(payload.Source, sender));
            e.Effects = DragPayload.ToWpf(payload.Effect);
            e.Handled = true;
        }

        private void Target_Drop(object sender, DragEventArgs e)
        {
            var payload = DragPayload.From(e.Data);
            if (payload == null || payload.Manager != this)
                return;
            // The innermost registered target sees the bubbling Drop first; it alone reports it.
            e.Handled = true;
            var handler = DragDrop;
            if (handler != null)
                handler(this, new DragDropEventArgs(payload.Source, sender));
        }
    }
}
