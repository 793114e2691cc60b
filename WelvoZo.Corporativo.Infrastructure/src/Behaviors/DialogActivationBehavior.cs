/*
 * Region behaviour that shows the region's active view in a window of its own: a view that becomes
 * active opens in a window created by CreateWindow (owned by the window that hosts the region), a
 * view that is deactivated closes its window, and closing the window deactivates the view.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Infrastructure.Behaviors
{
    public abstract class DialogActivationBehavior : RegionBehavior, IHostAwareRegionBehavior
    {
        private IWindow contentDialog;

        public DependencyObject HostControl { get; set; }

        protected abstract IWindow CreateWindow();

        protected override void OnAttach()
        {
            Region.ActiveViews.CollectionChanged += ActiveViews_CollectionChanged;
        }

        private void ActiveViews_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                CloseContentDialog();
                PrepareContentDialog(e.NewItems[0]);
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove || e.Action == NotifyCollectionChangedAction.Reset)
            {
                CloseContentDialog();
            }
        }

        private void PrepareContentDialog(object view)
        {
            contentDialog = CreateWindow();
            contentDialog.Content = view;
            contentDialog.Owner = HostControl != null ? Window.GetWindow(HostControl) : null;
            contentDialog.Closed += ContentDialogClosed;
            contentDialog.Show();
        }

        private void CloseContentDialog()
        {
            if (contentDialog != null)
            {
                contentDialog.Closed -= ContentDialogClosed;
                contentDialog.Close();
                contentDialog.Content = null;
                contentDialog.Owner = null;
                contentDialog = null;
            }
        }

        private void ContentDialogClosed(object sender, EventArgs e)
        {
            object view = contentDialog.Content;
            contentDialog.Closed -= ContentDialogClosed;
            contentDialog = null;
            if (Region.ActiveViews.Contains(view))
            {
                Region.Deactivate(view);
            }
        }
    }
}
