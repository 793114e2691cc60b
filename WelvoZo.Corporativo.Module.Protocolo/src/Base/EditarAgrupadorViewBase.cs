/*
 * Generic tabbed view base for editing a grouping record. It registers an Agrupador dependency
 * property of type TB_AGRUPADOR, and its change callback copies each new value into the view
 * model's Agrupador, so whatever is bound to the view's property reaches the model.
 */
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Protocolo.Base
{
    public class EditarAgrupadorViewBase<T> : CLTabbedViewBase<T> where T : EditarAgrupadorViewModelBase
    {
        public EditarAgrupadorViewBase()
            : base()
        {
        }

        public static readonly DependencyProperty AgrupadorProperty =
            DependencyProperty.Register("Agrupador", typeof(TB_AGRUPADOR), typeof(EditarAgrupadorViewBase<T>),
            new PropertyMetadata(new PropertyChangedCallback(OnAgrupadorChanged)));

        private static void OnAgrupadorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as EditarAgrupadorViewBase<T>).ViewModel.Agrupador = (TB_AGRUPADOR)e.NewValue;
        }

    }
}
