/*
 * Backs a product search screen that filters products by name, active flag and document type
 * within the logged-in user's unit, and shows the results one page at a time. The constructor
 * loads the document-type and company lists and creates the commands. The search command reads the
 * current page from PgControl, calls the product service, and then either enables paging or
 * publishes a "no records" message. The edit and new commands publish tab events that open
 * CadastroView, with or without a product code.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Util.Paginacao;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{
    /// <summary>
    /// NonShared creation gives every MEF import its own instance, so filter values and results are
    /// never shared between open screens.
    /// </summary>
    [Export(typeof(ProdutoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProdutoViewModel : CLViewModelBase
    {
        #region Propriedades

        /// <summary>
        /// Holds one page of search results as returned by the service; it is replaced on every
        /// search rather than changed in place.
        /// </summary>
        private ObservableCollection<TB_PRODUTO> lista;
        private ObservableCollection<TB_TIPO_DOCUMENTO> listaDisponiveis;
        private TB_TIPO_DOCUMENTO _tipoDocumento;
        private string nome;
        private Boolean? _ativo;
        private TB_UNIDADE unidadeSelecionada;

        public ObservableCollection<TB_PRODUTO> Lista
        {
            get { return lista; }
            set { lista = value; RaisePropertyChanged(() => Lista); }
        }

        public ObservableCollection<TB_TIPO_DOCUMENTO> ListaDisponiveis
        {
            get { return listaDisponiveis; }
            set { listaDisponiveis = value; RaisePropertyChanged(() => ListaDisponiveis); }
        }

        public TB_TIPO_DOCUMENTO TipoDocumento
        {
            get { return _tipoDocumento; }
            set { _tipoDocumento = value; RaisePropertyChanged(() => TipoDocumento); }
        }

        public String Nome
        {
            get { return nome; }
            set { nome = value; RaisePropertyChanged(() => Nome); }
        }

        public Boolean? Ativo
        {
            get { return _ativo; }
            set { _ativo = value; RaisePropertyChanged(() => Ativo); }
        }

        public TB_UNIDADE UnidadeSelecionada
        {
            get { return unidadeSelecionada; }
            set { unidadeSelecionada = value; RaisePropertyChanged(() => UnidadeSelecionada); }
        }

        //Declaração da lista de empresas disponíveis na consulta
        public ObservableCollection<TB_EMPRESA> _listEmpresa = new ObservableCollection<TB_EMPRESA>();
        public ObservableCollection<TB_EMPRESA> ListEmpresa
        {
            get { return _listEmpresa; }
            set { _listEmpresa = value; RaisePropertyChanged(() => ListEmpresa); }
        }

        //Declaração do campo Empresa da consulta
        private TB_EMPRESA _empresa = new TB_EMPRESA();
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChanged(() => Empresa); }
        }

        // Declaração do campo Unidade da consulta
        private TB_UNIDADE _unidade = new TB_UNIDADE();
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set { _unidade = value; RaisePropertyChanged(() => Unidade); }
        }


        private string numTotalPaginas;

        public string NumTotalPaginas
        {
            get { return numTotalPaginas; }
            set { numTotalPaginas = value; RaisePropertyChanged(() => NumTotalPaginas); }
        }

        private string paginaAtual;

        public string PaginaAtual
        {
            get { return paginaAtual; }
            set { paginaAtual = value; RaisePropertyChanged(() => PaginaAtual); }
        }

        private bool isEnablePagina;

        public bool IsEnablePagina
        {
            get { return isEnablePagina; }
            set { isEnablePagina = value; RaisePropertyChanged(() => IsEnablePagina); }
        }


        /// <summary>
        /// PaginacaoControl
        /// </summary>
        private PaginacaoControl _pgControl = new PaginacaoControl();
        public PaginacaoControl PgControl
        {
            get { return _pgControl; }
            // Unlike the other properties, this setter raises no change notification, so bindings
            // do not see a replaced instance.
            set { _pgControl = value; }
        }

        #endregion

        #region Construtores

        [ImportingConstructor]
        public ProdutoViewModel(IProdutoService produtoService, IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            #region Reference(s)

            
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;
            _empresaService = empresaService;
            // Loads the document types once at construction, sorted by description; a service
            // failure here is not caught and stops the view model from being built.
            ListaDisponiveis = new ObservableCollection<TB_TIPO_DOCUMENTO>(_produtoService.FiltrarTiposDocumentos().OrderBy(n => n.DS_TIPO_DOCUMENTO));
            #endregion

            #region Command

            // Commands must exist before the view binds to them, and this call also sets the
            // paging defaults.
            RegistrarCommands();
            ListEmpresa = _empresaService.ListarEmpresa();
            
            #endregion
        }
              

        #endregion

        #region Commands

        public ICommand EditarCmd { get; set; }
        public ICommand NovoCmd { get; set; }
        public ICommand LimparCmd { get; set; }
        public AsyncCommand<string, string> PesquisarCmd { get; set; }

        #endregion

        #region  Membros

        readonly IEventAggregator _eventAggregator;
        readonly IRegionManager _regionManager;
        readonly IProdutoService _produtoService;
        readonly IEmpresaService _empresaService;                    
        
        #endregion

        #region Métodos Publicos

        void RegistrarCommands()
        {
            // The command's string argument is returned unchanged by Pesquisar; only the side
            // effects on Lista and the paging state matter.
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            EditarCmd = new DelegateCommand<object>(Editar);
            NovoCmd = new DelegateCommand(Novo);
            LimparCmd = new DelegateCommand<object>(LimparCampos);

            _pgControl.PaginaAtual = 1;
            _pgControl.RegistrosPorPagina = 25;
        }

        /// <summary>
        /// Clears name, active flag, company and unit but leaves TipoDocumento and the current
        /// Lista as they are, so the next search still filters by the chosen document type.
        /// </summary>
        private void LimparCampos(object obj)
        {
            Unidade = new TB_UNIDADE();
            Empresa = new TB_EMPRESA();
            Nome = String.Empty;
            Ativo = null;
        }

        string Pesquisar(string str)
        {
            // Uses the page already stored in PgControl: the pager stores the chosen page, and
            // the view resets it to 1 before a fresh search.
            PreencherFiltros(PgControl.PaginaAtual);

            return str;
        }


        //Pesquisa com paginação
        void PreencherFiltros(int numPag)
        {
            try
            {
                // The unit chosen on the screen filters the search; with none chosen the
                // logged-in user's unit is used. A null TipoDocumento sends a null code, and a
                // null Ativo leaves the active flag unset. For example, Nome "Caneta" with Ativo
                // true and no type asks for active products in the unit whose name matches
                // "Caneta". The include list asks the service to load each product's unit
                // together with that unit's company.
                Lista = _produtoService.FilterNovo(new Corporativo.POCO.Pesquisa.Produto()
                {
                    Ativo = Ativo,
                    Nome = nome,
                    Unidade = new Corporativo.POCO.Pesquisa.Unidade()
                    {
                        Codigo = Unidade != null && Unidade.CO_SEQ_UNIDADE > 0 ? Unidade.CO_SEQ_UNIDADE : UsuarioWPF.GetUser().Unidade,
                    },
                    TipoDocumento = new TipoDocumento()
                    {
                        Codigo = TipoDocumento != null ? TipoDocumento.CO_SEQ_TIPO_DOCUMENTO : (short?)null
                    }
                }, ref _pgControl, new ObservableCollection<string>(new List<string>()
                 {
                     "TB_UNIDADE.TB_EMPRESA"
                 }));

                // The service fills the paging totals through the ref argument. An empty result
                // (a null list throws here and is shown by the catch below) publishes an
                // informational message through MessageEvent and returns early, so paging is not
                // enabled for it.
                if (lista.Count == 0)
                {
                    // Exibir a mensagem na aplicação
                    var m = new Corporativo.Controls.EventsArgs.MessageEventArgs("Nenhum registro encontrado!", TipoBotao.Ok, TipoInformacao.Information);
                    _eventAggregator.GetEvent<Corporativo.Controls.Event.MessageEvent>().Publish(m);
                    return;
                }
                // This is the only place that changes IsEnablePagina, and it only ever sets it to
                // true.
                IsEnablePagina = true;
            }
            catch (Exception ex)
            {
                // Any failure, whether from the service or from the steps above, is shown as a
                // message box with the exception text, and Lista keeps whatever value it had
                // before.
                Microsoft.Windows.Controls.MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }
      
        void Editar(Object cod)
        {
            // Only a boxed Int16 opens a tab. For example, a boxed int 5 fails this test and the
            // command does nothing.
            if (cod is Int16)
            {
                var tabEvent = new TabEventArgs()
                {
                    Header = "Editar Produto",
                    TransferObject = cod,
                    ViewType = typeof(CadastroView)
                };
                
                _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEvent);
            }
        }

        /// <summary>
        /// Sends no TransferObject, so CadastroView opens without a product code.
        /// </summary>
        void Novo()
        {
            var tabEvent = new TabEventArgs()
            {
                Header = "Novo Produto",
                ViewType = typeof(CadastroView)
            };
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(tabEvent);
        }
        #endregion

        #region Metodos Privados

        #endregion
    }
}
