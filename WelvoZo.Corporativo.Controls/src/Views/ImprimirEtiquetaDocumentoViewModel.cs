/*
 * Holds the state behind the label-printing dialog: the document, a message built from its
 * formatted number, and the number of copies. The dialog's code copies the user's count into
 * QtdeImpressao and then calls ImprimirEtiquetaDocumento. That method first records the print
 * request through IControleService and then prints through Impressao. IsCadastro must be set
 * before Documento, because the message is chosen at the moment Documento is assigned. The
 * services arrive through the MEF importing constructor.
 */
#region Usings

using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.ControleService;
using WelvoZo.Corporativo.Infrastructure;

#endregion

namespace WelvoZo.Corporativo.Controls.Views
{
    /// <summary>
    /// Non-shared creation gives each import its own instance, so a document and copy count from
    /// one dialog never carry over to the next.
    /// </summary>
    [Export(typeof(ImprimirEtiquetaDocumentoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImprimirEtiquetaDocumentoViewModel : CLViewModelBase
    {        
        private readonly IControleService _controleService;        
        private WelvoZo.Corporativo.POCO.TB_DOCUMENTOS _documento;
        private IEventAggregator _eventAggregator;
        private IRegionManager _regionManager;
        /// <summary>
        /// Left at null, this makes the Documento setter use the "selecionado para impressão"
        /// wording.
        /// </summary>
        private bool? _isCadastro = null;

        /// <summary>
        /// Starts empty, so the dialog shows no message until Documento is assigned.
        /// </summary>
        private string _msgDocumentoCadastrado = string.Empty;
        public bool? IsCadastro
        {
            get
            {
                return _isCadastro;
            }
            set
            {
                _isCadastro = value;
                RaisePropertyChanged(() => IsCadastro);
            }
        }

        public POCO.TB_DOCUMENTOS Documento
        {
            get
            {
                return this._documento;
            }
            set
            {
                this._documento = value;
                // A null IsCadastro means an existing document was opened only for printing; true
                // and false both use the "salvo com sucesso" message.
                if (IsCadastro == null)
                {
                    // The message is built from Documento, so assigning null here throws;
                    // IsCadastro must be set before Documento for the right wording.
                    MsgDocumentoCadastrado = String.Format("{0} selecionado para impressão. \n\nInforme a quantidade de etiquetas ou clique em fechar. \n", Documento.NUMERO_FORMATADO);
                }
                else
                {
                    MsgDocumentoCadastrado = String.Format("{0} salvo com sucesso! \n\nInforme a quantidade de etiquetas ou clique em fechar. \n", Documento.NUMERO_FORMATADO);
                }
                RaisePropertyChanged(() => Documento);
            }
        }

        public string MsgDocumentoCadastrado
        {
            get
            {
                return this._msgDocumentoCadastrado;
            }
            set
            {
                this._msgDocumentoCadastrado = value;
                RaisePropertyChanged(() => MsgDocumentoCadastrado);
            }
        }     

        internal IEventAggregator EventAggregator
        {
            get { return _eventAggregator;}
        }


        /// <summary>
        /// The default of one copy is what the dialog shows before the user changes it.
        /// </summary>
        int _qtdeImpressao = 1;
        public int QtdeImpressao
        {
            get
            {
                return _qtdeImpressao;
            }
            set
            {
                _qtdeImpressao = value;
                RaisePropertyChanged(() => QtdeImpressao);
            }
        }

        /// <summary>
        /// MEF resolves the region manager, event aggregator and control service when it builds
        /// this view model.
        /// </summary>
        [ImportingConstructor]
        public ImprimirEtiquetaDocumentoViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IControleService controleService)
        {                        
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._controleService = controleService;            
        }
        
        public void ImprimirEtiquetaDocumento()
        {
            // The copy count is saved before printing, so the save happens even if printing then
            // fails.
            DefineQtdePImpressao();
            // The last argument is always 1.
            Impressao.ImprimirEtiquetaDocumento(Documento, this.QtdeImpressao, 1);
        }

        /// <summary>
        /// Builds one label-printing record that ties the document, the logged-in user and the copy
        /// count together. Documento must already be set, or reading its sequence code throws.
        /// </summary>
        public void DefineQtdePImpressao()
        {
            // The copy count is narrowed to a byte; the dialog refuses counts above 99, which
            // keeps the value inside byte range.
            TB_ETIQUETA_IMPRESSAO etiqueta = new TB_ETIQUETA_IMPRESSAO()
            {
                CO_DOCUMENTO = _documento.CO_SEQ_DOCUMENTO,
                CO_USUARIO = UsuarioWPF.GetUser().CodUsuario,
                NU_COPIAS = (byte)QtdeImpressao
            };

            // The record is handed to the service as built here, with no check on whether the save
            // succeeded before printing goes ahead.
            this._controleService.SaveLabelPrinting(etiqueta);
        }
    }
}
