/*
 * Drives the box-building screen. The user picks a product, and GerarCaixa registers a new box
 * grouping for it at the user's unit and prints its label. Each scanned label is then decoded and
 * linked to that box. Scans are accepted only after a box exists, because the product captured by
 * GerarCaixa (item) is the ownership test and nrCaixa is the parent of every link. Linked
 * documents and packages are listed in _ContainerCaixa, but only document rows can be removed
 * again. Refused scans are reported by publishing a MessageEvent.
 */
using System;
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
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.POCO.Pesquisa;
using Microsoft.Win32;
using WelvoZo.Corporativo.Infrastructure.Util;
using Etiqueta = WelvoZo.Corporativo.Infrastructure.Util.Etiqueta;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Library.Exceptions;
using WelvoZo.Corporativo.POCO.Relatorio;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using BarcodeLib;
using System.Windows.Interop;
using ThoughtWorks.QRCode.Codec;
using System.Collections.ObjectModel;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Caixa
{
    /// <summary>
    /// Exported as NonShared, so each import gets its own box state: nrCaixa, item and the listed
    /// rows.
    /// </summary>
    [Export(typeof(GerarCaixaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GerarCaixaViewModel : CLViewModelBase
    {
        #region Construtores

        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;
        private readonly IDocumentoService _documentoService;
        private readonly IAgrupadorService _agrupadorService;
        [ImportingConstructor]
        public GerarCaixaViewModel(IProdutoService produtoService, IDocumentoService documentoService,
                                         IRegionManager regionManager,
                                         IEventAggregator eventAggregator, IAgrupadorService agrupadorService)
            
        {
            this._eventAggregator = eventAggregator;
            this._regionManager = regionManager;
            this._produtoService = produtoService;
            this._documentoService = documentoService;
            this._agrupadorService = agrupadorService;

            // Products are fetched once, while the view model is built, and ordered by NO_PRODUTO.
            // A failing service call therefore fails construction.
            this.listaProdutos = new ObservableCollection<TB_PRODUTO>(_produtoService.ListarProdutos().OrderBy(pro => pro.NO_PRODUTO));
          
          
            // The list must exist before the first scan or GerarCaixa, since both use it without a
            // null check.
            this._ContainerCaixa = new ObservableCollection<ContainerCaixa>();
            RegistrarCommands();
        }


        private ObservableCollection<TB_PRODUTO> listaProdutos;
        public ObservableCollection<TB_PRODUTO> ListaProdutos
        {
            get { return this.listaProdutos; }
            set
            {
                this.listaProdutos = value;
                RaisePropertyChanged(() => this.ListaProdutos);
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

        /// <summary>
        /// NumeroProduto holds the formatted number of the generated box, not a product number. A
        /// non-null value enables ReimprimirCmd.
        /// </summary>
        private string numeroProduto;
        public string NumeroProduto
        {
            get { return this.numeroProduto; }
            set
            {
                this.numeroProduto = value;
                RaisePropertyChanged(() => this.NumeroProduto);
            }
        }

        /// <summary>
        /// CodItem is the label text that AdicionarDocPac decodes. Nothing shown here clears it
        /// after a scan.
        /// </summary>
        private string codItem;
        public string CodItem
        {
            get { return this.codItem; }
            set
            {
                this.codItem = value;
                RaisePropertyChanged(() => this.CodItem);
            }
        }
        #endregion

        /// <summary>
        /// Box number used as CO_GRUPO for every add and remove; set by GerarCaixa.
        /// </summary>
        private int nrCaixa { get; set; }
        /// <summary>
        /// Product compared against scanned labels: the combo box choice (OProduto) taken when the
        /// box is generated.
        /// </summary>
        private TB_PRODUTO item;

        /// <summary>
        /// Rows linked to the current box during this session. The list is cleared whenever a new
        /// box is generated.
        /// </summary>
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

        private Visibility isVisImprimir;
        public Visibility IsVisImprimir
        {
            get { return this.isVisImprimir; }
            set
            {
                this.isVisImprimir = value;
                RaisePropertyChanged(() => this.IsVisImprimir);
            }
        }

        #region [ Commands ]

        public ICommand GerarCmd { get; set; }
        public ICommand AdicionarDocCmd { get; set; }
        public ICommand ReimprimirCmd { get; set; }
        
        private void RegistrarCommands()
        {
            // CanGerarCaixa gates GerarCmd on a selected product, so GerarCaixa reads OProduto
            // without a null check.
            this.GerarCmd = new RelayCommand(GerarCaixa, CanGerarCaixa);
            // AdicionarDocCmd has no CanExecute and takes no argument. AdicionarDocPac reads
            // CodItem itself.
            this.AdicionarDocCmd = new DelegateCommand(AdicionarDocPac);
            this.ReimprimirCmd = new RelayCommand(Reimprimir, CanReimprimir);
        }

        #endregion

        /// <summary>
        /// Registers a new box of the chosen product at the user's unit; the scanned items go into
        /// it and its label is printed at once.
        /// </summary>
        private void GerarCaixa(object o)
        {
            // Copying the selection here means that changing OProduto later does not change which
            // product scans are checked against.
            item = OProduto;
            // The cast passes the Caixa kind as its byte code. The unit and the user code come
            // from the logged-in user.
            TB_AGRUPADOR caixa = _agrupadorService.GerarAgrupadorComUsuario(OProduto.CO_SEQ_PRODUTO, (byte)TipoAgrupador.Caixa,
                UsuarioWPF.GetUser().Unidade, UsuarioWPF.GetUser().CodUsuario);
            // The sequence key becomes the parent of every link. The formatted number is the key
            // Reimprimir uses to look the box up.
            nrCaixa = caixa.CO_SEQ_GRUPO;
            NumeroProduto = caixa.NUMERO_FORMATADO;
            // Rows of the earlier box are dropped, because removals from now on target the new
            // nrCaixa.
            _ContainerCaixa.Clear();
            // Only the product name is given to the label printer; the other optional arguments
            // are null.
            Impressao.ImprimirEtiquetaAgrupador(caixa, null, null, item.NO_PRODUTO, null);
        }

        public bool CanGerarCaixa(object o)
        {
            if (oProduto != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Prints the label of the box generated last again.
        /// </summary>
        public void Reimprimir(object o)
        {
            // The box is fetched again by its formatted number rather than reused from GerarCaixa.
            TB_AGRUPADOR caixa = _agrupadorService.CapturarAgrupador(NumeroProduto);
            // item is null until GerarCaixa has run, so the product name then falls back to null.
            Impressao.ImprimirEtiquetaAgrupador(caixa, null, null, item != null ? item.NO_PRODUTO : null, null);
        }

        public bool CanReimprimir(object o)
        {
            if (NumeroProduto != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Handles one scanned label in CodItem. A CX, PC or DC prefix is required in any letter
        /// case; for example "pc123" upper-cases to "PC123" and passes. CapturarCodigo then decodes
        /// the code and the label type, and the type picks the branch. Every branch ends in return.
        /// </summary>
        private void AdicionarDocPac()
        {
            byte inputType;
            long codigoLong;

            // The prefix test runs on the untrimmed text, so leading spaces make it fail with
            // ERRO_010. The decode below uses the trimmed text.
            if (codItem != null && (codItem.ToUpper().StartsWith("CX") || codItem.ToUpper().StartsWith("PC") || codItem.ToUpper().StartsWith("DC")))
            {
                // codigoLong is used only by the document branch; packages are looked up by their
                // label text instead.
                codigoLong = Impressao.CapturarCodigo(this.CodItem.Trim(), out inputType);
                // Code 128 and QR labels are refused before any lookup, each with its own message.
                if (inputType == (byte)Etiqueta.Barcode128)
                {
                    var messageEventArgs = new MessageEventArgs(Resources.ERRO_006, TipoBotao.Ok, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                    return;
                }
                 if (inputType == (byte)Etiqueta.QRCode)
                 {
                    var messageEventArgs = new MessageEventArgs(String.Format(Resources.ALERTA_001, "item"), TipoBotao.Ok, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                    return;
                }

                // A package label is checked against the generated box's product (an unknown
                // package, or a label before a box is generated, is refused); a matching package is
                // linked to the box and listed like a document.
                if (inputType == (byte)Etiqueta.Pacote)
                {
                    // The package grouping is loaded by its trimmed label text.
                    var agrupador = _agrupadorService.CapturarAgrupador(this.CodItem.Trim());
                    if (item == null || agrupador == null || agrupador.CO_PRODUTO != item.CO_SEQ_PRODUTO)
                    {
                        var messageEventArgs = new MessageEventArgs(Resources.ERRO_007, TipoBotao.Ok, TipoInformacao.Erro);
                        _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                        return;
                    }
                    // The link records the box as parent and the package as child, stamped with
                    // the current time and user.
                    RL_AGRUPADOR_AGRUPADOR grupogrupo = new RL_AGRUPADOR_AGRUPADOR();
                    grupogrupo.CO_GRUPO_PAI = nrCaixa;
                    grupogrupo.CO_GRUPO_FILHO = agrupador.CO_SEQ_GRUPO;
                    grupogrupo.DT_ENTRADA = DateTime.Now;
                    grupogrupo.CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario;
                    // The service receives a user object that carries only the logged-in user's
                    // code.
                    var user = new WelvoZo.Core.Security.POCO.TB_USUARIO() { CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario };
                    // A zero result adds no row and publishes no message.
                    if (_agrupadorService.AdicionarGrupoGrupo(grupogrupo, user) != 0)
                    {
                        // The row keeps the package's creation date, with its sequence key as
                        // _coItem.
                        ContainerCaixa dado = new ContainerCaixa();
                        dado._data = agrupador.DT_CRIACAO;
                        dado._identificadorItem = this.CodItem.Trim();
                        dado._tipo = "Pacote";
                        dado._coItem = agrupador.CO_SEQ_GRUPO;
                        this._ContainerCaixa.Add(dado);
                    }
                    return;
                }

            else if (inputType == (byte)Etiqueta.Documento)
            {
                // The product-document-type view is loaded with the document because its
                // CO_PRODUTO is the ownership check below, against the generated box's product;
                // before a box is generated there is none and the label is refused, as is an
                // unknown document.
                var documento = _documentoService.Load(new POCO.Pesquisa.Documento() { Codigo = codigoLong }, new ObservableCollection<string>() { "VW_PRODUTO_TIPO_DOCUMENTO" });

                // The && order reads VW_PRODUTO_TIPO_DOCUMENTO only when both item and documento
                // are non-null.
                if (item != null && documento != null && documento.VW_PRODUTO_TIPO_DOCUMENTO.CO_PRODUTO == item.CO_SEQ_PRODUTO)
                {
                    // Document links go through AdicionarDocGrupoUnidadesValidas, with nrCaixa as
                    // the group.
                    RL_DOC_GRUPO docgrupo = new RL_DOC_GRUPO();
                    docgrupo.CO_DOCUMENTO = documento.CO_SEQ_DOCUMENTO;
                    docgrupo.CO_GRUPO = nrCaixa;
                    docgrupo.CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario;
                    var user = new WelvoZo.Core.Security.POCO.TB_USUARIO() { CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario };
                    // As with packages, a zero result adds no row and shows no message.
                    if (_agrupadorService.AdicionarDocGrupoUnidadesValidas(docgrupo, user) != 0)
                    {
                        ContainerCaixa dado = new ContainerCaixa();
                        dado._data = documento.DT_CRIACAO;
                        dado._identificadorItem = this.CodItem.Trim();
                        dado._tipo = "Documento";
                        // _coItem holds the document key, which RemoverDocPac sends back to unlink
                        // the document.
                        dado._coItem = documento.CO_SEQ_DOCUMENTO;
                        this._ContainerCaixa.Add(dado);
                    }
                    return;
                }
                else
                {
                    // This is the same ERRO_007 as for packages. It covers a wrong product, an
                    // unknown document, or a scan made before any box was generated.
                    var messageEventArgs = new MessageEventArgs(Resources.ERRO_007, TipoBotao.Ok, TipoInformacao.Erro);
                    _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                    return;
                }
            }
            else
            {
                // Reached when the label decodes to a type other than Barcode128, QRCode, Pacote
                // or Documento.
                var messageEventArgs = new MessageEventArgs(Resources.ERRO_009, TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                return;
            }
            }
            else
            {
                // Reached when CodItem is null or lacks an accepted prefix; nothing is decoded.
                var messageEventArgs = new MessageEventArgs(Resources.ERRO_010, TipoBotao.Ok, TipoInformacao.Erro);
                _eventAggregator.GetEvent<MessageEvent>().Publish(messageEventArgs);
                return;
            }
        }

        /// <summary>
        /// Unlinks a listed document from nrCaixa and drops its row only when RemoverDocGrupo
        /// returns non-zero. A null row, a package row or any other _tipo leaves ret at 0, so no
        /// service call is made and nothing is removed.
        /// </summary>
        public void RemoverDocPac(ContainerCaixa oC)
        {
            int ret = 0;
            if (oC != null && oC._tipo != "Pacote")
            {
                if (oC._tipo == "Documento")
                {
                    RL_DOC_GRUPO docgrupo = new RL_DOC_GRUPO();
                    docgrupo.CO_DOCUMENTO = oC._coItem;
                    docgrupo.CO_GRUPO = nrCaixa;
                    docgrupo.CO_USUARIO_REMOCAO = UsuarioWPF.GetUser().CodUsuario;

                    ret = _agrupadorService.RemoverDocGrupo(docgrupo);
                }
            }
            
            if (ret != 0)
            {
                this._ContainerCaixa.Remove(oC);
            }
        }
    }
}
