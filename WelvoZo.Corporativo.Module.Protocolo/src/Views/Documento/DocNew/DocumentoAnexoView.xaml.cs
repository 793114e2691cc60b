using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// Attached (child) documents of the current one, loaded when the tab is shown; a double
    /// click opens the attached document in its own tab.
    /// </summary>
    public partial class DocumentoAnexoView : DocNewViewBase<DocumentoAnexoViewModel>
    {
        public DocumentoAnexoView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Subscribed before the tab is added, so the registration screen passes document
                // changes on to this handler too.
                ViewModel.DocumentoChanged += ViewModel_DocumentoChanged;
                IsVisibleChanged += DocumentoAnexoView_IsVisibleChanged;
            }
        }

        private void ViewModel_DocumentoChanged(object sender, EventArgs e)
        {
            ViewModel.LimparDocumentosAnexosCmd.Execute(null);
            if (IsVisible)
                ViewModel.CarregarDocumentosAnexosCmd.Execute(null);
        }

        private void DocumentoAnexoView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
                ViewModel.CarregarDocumentosAnexosCmd.Execute(null);
        }

        private void dgAnexos_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Tuple<string, TB_DOCUMENTOS> anexo = dgAnexos.SelectedItem as Tuple<string, TB_DOCUMENTOS>;
            if (anexo == null)
                return;

            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<AdicionarTabEvent>().Publish(new TabEventArgs
            {
                TransferObject = anexo.Item2,
                ViewType = typeof(DocNewView),
                Header = anexo.Item2.NUMERO_FORMATADO
            });
        }
    }
}
