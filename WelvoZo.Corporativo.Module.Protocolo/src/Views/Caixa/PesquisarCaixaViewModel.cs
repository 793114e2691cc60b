/*
 * Drives the box search screen. Pesquisar loads a box grouping by its typed label and lists the
 * documents currently in it. ImprimirEtiqueta prints that box's label, and RemoverDocPac unlinks a
 * listed document. Pesquisar sets both agrupador and _nrCaixa, so printing and removal act on the
 * box last searched rather than on the text now in NrCaixa. Only document rows are listed here.
 */
using System;
using WelvoZo.Util.Paginacao;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command; 
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Win32;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Library.Exceptions;
using WelvoZo.Corporativo.POCO.Relatorio;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using BarcodeLib;
using System.Windows.Interop;
using ThoughtWorks.QRCode.Codec;
using WelvoZo.Corporativo.POCO;
using System.Collections.ObjectModel;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Caixa
{
    /// <summary>
    /// NonShared export, so each import keeps its own search state.
    /// </summary>
    [Export(typeof(PesquisarCaixaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PesquisarCaixaViewModel : CLViewModelBase
    {
        #region Construtores

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        private readonly IAgrupadorService _agrupadorService;
        private readonly IDocumentoService _documentoService;
        [ImportingConstructor]
        public PesquisarCaixaViewModel(IProdutoService produtoService, IDocumentoService documentoService,
                                         IRegionManager regionManager,
                                         IEventAggregator eventAggregator, IAgrupadorService agrupadorService)
            
        {
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._produtoService = produtoService;
            this._documentoService = documentoService;
            this._agrupadorService = agrupadorService;
          
            this._ContainerCaixa = new ObservableCollection<ContainerCaixa>();
            RegistrarCommands();
        }

        /// <summary>
        /// NrCaixa is the live input. CanPesquisar needs it only to be non-null, so an empty or
        /// blank label still runs a search after trimming.
        /// </summary>
        private string nrCaixa;
        public string NrCaixa
        {
            get { return this.nrCaixa; }
            set
            {
                this.nrCaixa = value;
                RaisePropertyChanged(() => this.NrCaixa);
            }
        }

        private TB_PRODUTO oProduto;
        public TB_PRODUTO OProduto
        {
            get { return this.oProduto; }
            set
            {
                this.oProduto = value;
                RaisePropertyChanged(() => this.OProduto);
            }
        }

        #endregion

        /// <summary>
        /// Box label text decoded at removal time: the bound NrCaixa as it was when the search ran.
        /// </summary>
        private string _nrCaixa { get; set; }
        /// <summary>
        /// The box found by the last search, or null when none was found. Null disables
        /// ImprimirEstiquetaCmd.
        /// </summary>
        private TB_AGRUPADOR agrupador { get; set; }

        private ObservableCollection<ContainerCaixa> _containerCaixa;
        public ObservableCollection<ContainerCaixa> _ContainerCaixa
        {
            get { return this._containerCaixa; }
            set
            {
                this._containerCaixa = value;
                RaisePropertyChanged(() => this._ContainerCaixa);
            }
        }
      
        #region [ Commands ]

        public ICommand PesquisarCmd { get; set; }
        public ICommand ImprimirEstiquetaCmd { get; set; }
        
        private void RegistrarCommands()
        {
            this.PesquisarCmd = new RelayCommand(Pesquisar, CanPesquisar);
            this.ImprimirEstiquetaCmd = new RelayCommand(ImprimirEtiqueta, CanImprimirEtiqueta);
        }

        #endregion

        /// <summary>
        /// Loads the box whose label was typed and lists the documents it holds; the label is kept
        /// for the removals, which decode it again.
        /// </summary>
        public void Pesquisar(object o)
        {
            _nrCaixa = NrCaixa.Trim();
            agrupador = _agrupadorService.CapturarAgrupador(_nrCaixa);
            // The list is cleared before the null check, so a label that finds no box leaves the
            // list empty.
            _ContainerCaixa.Clear();
            if (agrupador == null)
                return;

            // A single page with int.MaxValue rows per page requests every link at once. pgControl
            // is passed by ref as the service signature requires.
            PaginacaoControl pgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = int.MaxValue };
            // Links that have a DT_REMOCAO were removed earlier and are skipped. For example,
            // three links with one removal give two rows.
            foreach (RL_DOC_GRUPO docGrupo in _agrupadorService.ListarRlsDocs(new Agrupador { Codigo = agrupador.CO_SEQ_GRUPO }, ref pgControl).Where(d => !d.DT_REMOCAO.HasValue))
            {
                // Each row shows the formatted document number and the date it entered the box.
                // _coItem keeps the document key used for removal.
                _ContainerCaixa.Add(new ContainerCaixa
                {
                    _coItem = docGrupo.CO_DOCUMENTO,
                    _identificadorItem = docGrupo.NUMERO_DOC_FORMATADO,
                    _tipo = "Documento",
                    _data = docGrupo.DT_ENTRADA
                });
            }
        }

        public bool CanPesquisar(object o)
        {

            if (nrCaixa != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only Documento rows are unlinked, and the row leaves the list only when RemoverDocGrupo
        /// returns non-zero.
        /// </summary>
        public void RemoverDocPac(ContainerCaixa oC)
        {
            int ret = 0;
            if (oC != null && oC._tipo != "Pacote")
            {
                if (oC._tipo == "Documento")
                {
                    byte inputType;
                    RL_DOC_GRUPO docgrupo = new RL_DOC_GRUPO();
                    docgrupo.CO_DOCUMENTO = oC._coItem;
                    // The box key is decoded from the searched label and converted to int, and the
                    // decoded label type is discarded. Convert.ToInt32 throws OverflowException
                    // for a value outside the int range.
                    docgrupo.CO_GRUPO = Convert.ToInt32(Impressao.CapturarCodigo(_nrCaixa, out inputType));
                    docgrupo.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;

                    ret = _agrupadorService.RemoverDocGrupo(docgrupo);
                }
            }
            
            if (ret != 0)
            {
                this._ContainerCaixa.Remove(oC);
            }
        }

        /// <summary>
        /// Prints the label of the box found by the search.
        /// </summary>
        public void ImprimirEtiqueta(object o)
        {
            // Prints the box object from the last search. CanImprimirEtiqueta keeps this from
            // running while it is null.
            Impressao.ImprimirEtiquetaAgrupador(agrupador);
        }

        public bool CanImprimirEtiqueta(object o)
        {
            if (agrupador != null)
            {
                return true;
            }
            return false;
        }
    }
}
