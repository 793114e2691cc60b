using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using Idioma = WelvoZo.Corporativo.Module.Protocolo.Localization.Language;
using WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew;
using WelvoZo.Corporativo.Module.Protocolo.Views.Log;
using WelvoZo.Corporativo.Module.Protocolo.Views.Tramite;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Document registration screen. The tabs are added here, so each tab view's ParentView is
    /// this screen and each tab view model's ParentViewModel is DocNewViewModel.
    /// </summary>
    public partial class DocNewView : DocNewViewBase<DocNewViewModel>
    {
        public event EventHandler<DocumentSelecionadoArgs> DocumentoSalvo;

        public DocNewView()
        {
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                AddTab<InfoBasicView, InfoBasicViewModel>(Idioma.InfoBasic, Idioma.InfoBasic);
                AddTab<MetasView, MetasViewModel>(Idioma.Metas, Idioma.Metas);
                AddTab<MetasDocumentoPrincipalView, MetasDocumentoPrincipalViewModel>(Idioma.MetasDocPrincipal, Idioma.MetasDocPrincipal);
                AddTab<ImagensView, ImagensViewModel>(Idioma.Imagens, Idioma.Imagens);
                AddTab<ArquivoView, ArquivoViewModel>(Idioma.Arquivo, Idioma.Arquivo);
                AddTab<DocumentoAnexoView, DocumentoAnexoViewModel>(Idioma.DocumentoAnexo, Idioma.DocumentoAnexo);
                AddTab<FaturamentoView, FaturamentoViewModel>(Idioma.Faturamento, Idioma.Faturamento);
                AddTab<HistoricoLogView, HistoricoLogViewModel>(Idioma.Historico, Idioma.Historico);
                AddTab<TramiteView, TramiteViewModel>(Idioma.Tramite, Idioma.Tramite);
                AddTab<RelacaoView, RelacaoViewModel>(Idioma.Armazenamento, Idioma.Armazenamento);

                ViewModel.DocumentoSalvo += ViewModel_DocumentoSalvo;
                Loaded += DocNewView_Loaded;
            }
        }

        /// <summary>
        /// Placed inside another screen (document search, package editor, loan, rejected image,
        /// envelope), the registration does not rename the shell tab: IsModal marks that case.
        /// </summary>
        private void DocNewView_Loaded(object sender, RoutedEventArgs e)
        {
            DependencyObject pai = VisualTreeHelper.GetParent(this);
            while (pai != null && !(pai is CLViewBase))
                pai = VisualTreeHelper.GetParent(pai);
            ViewModel.IsModal = pai != null;
        }

        /// <summary>
        /// Shows or hides the "new document after saving" choice; a host screen that handles the
        /// saved document itself turns it off.
        /// </summary>
        public bool EnableCheckBoxNewDocument
        {
            get { return chkNovoDocumento.IsEnabled; }
            set
            {
                chkNovoDocumento.IsEnabled = value;
                chkNovoDocumento.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                if (!value)
                    chkNovoDocumento.IsChecked = false;
            }
        }

        public void Limpar()
        {
            ViewModel.Limpar();
        }

        public void EditarDocumento(TB_DOCUMENTOS documento)
        {
            ViewModel.EditarDocumentoCmd.Execute(documento);
        }

        /// <summary>
        /// Moves the focus back to the basic data tab, the one before the metadata grid.
        /// </summary>
        public void SetFocusLastInfo()
        {
            InfoBasicView infoBasic = GetTabContent<InfoBasicView>();
            if (infoBasic != null)
            {
                ViewModel.SetActiveTab(typeof(InfoBasicView));
                infoBasic.SetFocusLast();
            }
        }

        private void ViewModel_DocumentoSalvo(object sender, DocumentSelecionadoArgs e)
        {
            if (DocumentoSalvo != null)
                DocumentoSalvo(this, e);

            if (chkNovoDocumento.IsChecked == true)
                Limpar();
        }

        private void btnLimpar_Click(object sender, RoutedEventArgs e)
        {
            Limpar();
        }

        private void lstDocumentosPai_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ViewModel.SelecionarDocumentoPaiCmd.Execute(null);
        }
    }
}
