/*
 * Passes a document set on this tabbed view through to its view model. Each change of the
 * Documento dependency property is copied into ViewModel.Documento. That setter then forwards to
 * the root view model, which loads the document and notifies the tabs.
 */
using System.Windows;
using System.Linq.Expressions;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Library.Exceptions;

namespace WelvoZo.Corporativo.Module.Protocolo.Base {
    public class DocNewViewBase<T> : CLTabbedViewBase<T> where T : DocNewViewModelBase
    {
        /// <summary>
        /// Registered with the closed generic view type as owner, so each view type built from this
        /// base has its own property.
        /// </summary>
        public static readonly DependencyProperty DocumentoProperty = DependencyProperty.Register("Documento", typeof(TB_DOCUMENTOS), typeof(DocNewViewBase<T>),
                new PropertyMetadata(new PropertyChangedCallback(OnDocumentoChanged)));
        
        /// <summary>
        /// Runs on every change, including a change to null; NewValue is passed on unchanged.
        /// </summary>
        private static void OnDocumentoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            (d as DocNewViewBase<T>).ViewModel.Documento = (TB_DOCUMENTOS)e.NewValue;
        }
    }
}
