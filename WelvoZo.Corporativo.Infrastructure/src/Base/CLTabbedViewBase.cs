/*
 * Generic view that hands its tab work to its CLTabbedViewModelBase view model. When it opens a
 * child tab it passes itself along, so the child view's ParentView points back to this view.
 */
using System.Windows;

namespace WelvoZo.Corporativo.Infrastructure.Base
{
    public class CLTabbedViewBase<T> : CLViewBase<T> where T : CLTabbedViewModelBase
    {
        /// <summary>
        /// Define a View
        /// </summary>
        public object ParentView { get; set; }

        public CLTabbedViewBase()
        {
        }

        public void AddTab<X, T1>(string titulo, string toolTip) where X : CLTabbedViewBase<T1>, new()
            where T1 : CLTabbedViewModelBase
        {
            ViewModel.AddTab<X, T1>(this, titulo, toolTip);
        }

        public T0 GetTabContent<T0>() where T0 : UIElement
        {
            return ViewModel.GetTabContent<T0>();
        }
    }
}
