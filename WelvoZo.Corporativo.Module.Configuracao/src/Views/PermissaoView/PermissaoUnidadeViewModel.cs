/*
 * Lets staff grant one unit access to products and saves those grants through the product service.
 * When a unit is assigned, the product catalogue loaded by the constructor is deep-copied into an
 * "available" list. Products the unit already reaches through its property, or holds directly, are
 * then taken out of that copy. Add and remove commands move products between the available list
 * and the unit's permission rows, and each edit sets `_canSave`. Saving stamps every row with the
 * unit, dates, the current user and the configured system requester, and sends the whole set at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Util.Extensions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using Microsoft.Practices.Prism.Commands;
using System.Collections.ObjectModel;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.PermissaoView
{
    /// <summary>
    /// NonShared gives every import its own instance, so each screen keeps its own lists, unit and
    /// `_canSave` flag.
    /// </summary>
    [Export(typeof(PermissaoUnidadeViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PermissaoUnidadeViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private IProdutoService _produtoService;

        /// <summary>
        /// Set by adding, removing or changing permissions. It is cleared when the unit changes and
        /// after a successful save.
        /// </summary>
        private bool _canSave;

        /// <summary>
        /// The full catalogue, loaded once in the constructor. It serves as the master copy that
        /// the available list is rebuilt from and that removed products are taken back from.
        /// </summary>
        private ObservableCollection<TB_PRODUTO> _listaProduto;

        public ObservableCollection<TB_PRODUTO> ListaProduto
        {
            get { return _listaProduto; }
            set
            {
                _listaProduto = value;
            }
        }

        /// <summary>
        /// The available list: catalogue products not yet granted to the unit, either directly or
        /// through its property.
        /// </summary>
        private ObservableCollection<TB_PRODUTO> _listaProdutoFilter;

        public ObservableCollection<TB_PRODUTO> ListaProdutoFilter
        {
            get { return _listaProdutoFilter; }
            set
            {
                _listaProdutoFilter = value;
                RaisePropertyChanged(() => ListaProdutoFilter);
            }
        }
        /// <summary>
        /// The unit's direct permission rows. It is null when no unit is chosen, and
        /// `AddProUnidade` uses that null to mean "no unit selected".
        /// </summary>
        private ObservableCollection<RL_PERMISSAO_PRODUTO> _listaProdutoUnidade;

        public ObservableCollection<RL_PERMISSAO_PRODUTO> ListaProdutoUnidade
        {
            get { return _listaProdutoUnidade; }
            set
            {
                _listaProdutoUnidade = value;
                RaisePropertyChanged(() => ListaProdutoUnidade);
            }
        }

        private ObservableCollection<TB_PRODUTO> _listaProdutoPropriedade;

        public ObservableCollection<TB_PRODUTO> ListaProdutoPropriedade
        {
            get { return _listaProdutoPropriedade; }
            set
            {
                _listaProdutoPropriedade = value;
                RaisePropertyChanged(() => ListaProdutoPropriedade);
            }
        }

        private string _nomeProduto;

        public string NomeProduto
        {
            get { return _nomeProduto; }
            // Each keystroke rebuilds the available list through `Filtrar`, with no separate
            // change notification for the name itself.
            set { _nomeProduto = value; Filtrar(); }
        }

        private bool _ramo;

        public bool Ramo
        {
            get { return _ramo; }
            set { _ramo = value; RaisePropertyChanged(() => Ramo); }
        }

        private TB_EMPRESA _empresa = new TB_EMPRESA();
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChanged(() => Empresa);
            }
        }

        private TB_UNIDADE _unidade = new TB_UNIDADE();
        public TB_UNIDADE Unidade
        {
            get { return _unidade; }
            set
            {
                _unidade = value;
                _canSave = false;
                if (_unidade != null)
                {                    
                    AtualizaProdutos();
                }
                else
                {
                    ListaProdutoFilter = null;
                    ListaProdutoUnidade = null;
                    ListaProdutoPropriedade = null;                   
                }
                RaisePropertyChanged(() => Unidade);
            }
        }
        private ICommand _adicionarProdutoUnidade;
        public ICommand AdicionarProdutoUnidade
        {
            get { return _adicionarProdutoUnidade; }
        }

        private ICommand _removerProdutoUnidade;
        public ICommand RemoverProdutoUnidadeCmd
        {
            get { return _removerProdutoUnidade; }
        }

        public ICommand SalvarCmd { get; set; }
        public ICommand LimparCamposCmd { get; set; }
        public ICommand AlterarPermissaoCmd { get; set; }

        [ImportingConstructor]
        public PermissaoUnidadeViewModel(IProdutoService iprodutoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            _produtoService = iprodutoService;
            // Runs a service call while the object is being built, so the catalogue is ready
            // before any unit is assigned.
            _listaProduto = _produtoService.ListarProdutos();

            RegistrarCommands();
        }

        public ObservableCollection<TB_PRODUTO> CloneList(object obj)
        {
            // Deep-copies the list by serializing and deserializing it. Removing items from the
            // copy never touches `ListaProduto`, but the copies are separate objects, so callers
            // must match them by key rather than by reference.
            MemoryStream ms = new MemoryStream();
            // The fifth argument (`true`) preserves object references, so shared or circular
            // references inside the graph survive the copy. The `int.MaxValue` argument lifts the
            // item limit on large catalogues.
            DataContractSerializer serializer = new DataContractSerializer(typeof(ObservableCollection<TB_PRODUTO>), null, int.MaxValue, false, true, null);
            serializer.WriteObject(ms, obj);
            ms.Position = 0;
            object clone = serializer.ReadObject(ms);
            ms.Close();
            return (ObservableCollection<TB_PRODUTO>)clone;
            
        }

        public void AtualizaProdutos()
        {
            if (Unidade != null)
            {
                //Produtos com acesso da propriedade selecionada
                ListaProdutoPropriedade = _produtoService.FilterWithAccessByTipoAndUnidade(new Unidade
                                                {
                                                    Codigo = Unidade.CO_SEQ_UNIDADE
                                                }, TipoConsultaPermissaoProduto.Propriedade);

                //Produtos com acesso da Unidade selecionada
                ListaProdutoUnidade = _produtoService.FilterPermissionsWithAccessByUnidade(new Unidade
                {
                    Codigo = Unidade.CO_SEQ_UNIDADE
                });

                // Starts from a fresh copy of the full catalogue each time, so the available list
                // never keeps removals made for a previously selected unit.
                ListaProdutoFilter = CloneList(ListaProduto);

                foreach (var item in ListaProdutoPropriedade)
                {
                    // If no product matches, `FirstOrDefault` gives null and `Remove(null)` just
                    // returns false. A property product missing from the catalogue is therefore
                    // ignored rather than raising an error.
                    ListaProdutoFilter.Remove(ListaProdutoFilter.FirstOrDefault(n => n.CO_SEQ_PRODUTO == item.CO_SEQ_PRODUTO));
                }

                foreach (var item in ListaProdutoUnidade)
                {
                    // Links each row to its catalogue product by `CO_PRODUTO`, so the row has a
                    // name for the sort below and for display.
                    item.TB_PRODUTO = ListaProduto.FirstOrDefault(n => n.CO_SEQ_PRODUTO == item.CO_PRODUTO);
                    ListaProdutoFilter.Remove(ListaProdutoFilter.FirstOrDefault(n => n.CO_SEQ_PRODUTO == item.CO_PRODUTO));                 
                }

                // Sorting here reads `TB_PRODUTO.NO_PRODUTO`, which is why the rows were linked in
                // the previous loop.
                ListaProdutoUnidade = new ObservableCollection<RL_PERMISSAO_PRODUTO>(ListaProdutoUnidade.OrderBy(x => x.TB_PRODUTO.NO_PRODUTO));

                ListaProduto = new ObservableCollection<TB_PRODUTO>(ListaProduto.OrderBy(x => x.NO_PRODUTO));
                RaisePropertyChanged(() => ListaProdutoFilter);
            }
        }

        private void RemoverProdutoUnidade(object proProduto)
        {
            // The parameter must be a `List<RL_PERMISSAO_PRODUTO>`; any other type throws on the
            // cast. An empty list changes nothing except setting `_canSave`.
            foreach (RL_PERMISSAO_PRODUTO proUnidade in
                (List<RL_PERMISSAO_PRODUTO>)proProduto)
            {

                // Adds back the master catalogue instance, not a clone. After this, the available
                // list can hold a mix of cloned and master objects.
                ListaProdutoFilter.Add(ListaProduto.FirstOrDefault(n => n.CO_SEQ_PRODUTO == proUnidade.CO_PRODUTO));
                ListaProdutoUnidade.Remove(proUnidade);
            }
            // Replaces the collection so the returned products take their place by name. For
            // example, removing "B" from the rows when "A" and "C" are available gives A, B, C.
            ListaProdutoFilter = new ObservableCollection<TB_PRODUTO>(ListaProdutoFilter.OrderBy(x => x.NO_PRODUTO));
            _canSave = true;
            RaisePropertyChanged(() => ListaProduto);
            RaisePropertyChanged(() => ListaProdutoUnidade);
        }

        private void AddProUnidade(object proUnidade)
        {
            // A null row list means no unit is loaded, as after clearing or unsetting the unit.
            // The user is warned instead of having rows added to nothing.
            if (ListaProdutoUnidade == null)
            {
                var message = new MessageEventArgs(
                                            "É necessário escolher uma unidade",
                                            TipoBotao.OK,
                                            TipoInformacao.Advertencia);


                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                return;
            }
            _canSave = true;
            // The parameter must be a `List<TB_PRODUTO>`. Each product becomes a new row with only
            // its product key and reference filled in; the unit, dates and users are added at save
            // time.
            foreach (TB_PRODUTO produtoAddUnidade in (List<TB_PRODUTO>)proUnidade)
            {
                var rlProdUnidade = new RL_PERMISSAO_PRODUTO();
                rlProdUnidade.CO_PRODUTO = produtoAddUnidade.CO_SEQ_PRODUTO;
                rlProdUnidade.TB_PRODUTO = produtoAddUnidade;
                ListaProdutoUnidade.Add(rlProdUnidade);
                // Removes by reference, which works because the selected items come from this same
                // available list.
                ListaProdutoFilter.Remove(produtoAddUnidade);

            }

            ListaProdutoUnidade = new ObservableCollection<RL_PERMISSAO_PRODUTO>(ListaProdutoUnidade.OrderBy(n => n.TB_PRODUTO.NO_PRODUTO));
            RaisePropertyChanged(() => ListaProdutoUnidade);

        }

        private void RegistrarCommands()
        {
            SalvarCmd = new DelegateCommand(Salvar);
            LimparCamposCmd = new DelegateCommand(LimparCampos);
            _adicionarProdutoUnidade = new DelegateCommand<object>(AddProUnidade);
            _removerProdutoUnidade = new DelegateCommand<object>(RemoverProdutoUnidade);
            AlterarPermissaoCmd = new DelegateCommand<object>(AlterarPermissao);
        }

        private void Salvar()
        {
            // Checked first, because the same setting is parsed as the requester key further down.
            // A missing or empty key stops the save before anything is changed.
            if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["UsuarioSistema"]))
            {
                var message = new MessageEventArgs(
                             "Chave do sistema não configurada",
                             TipoBotao.OK,
                             TipoInformacao.Advertencia);


                _eventAggregator.GetEvent<MessageEvent>().Publish(message);
                return;
            }


            if (!_canSave)
            {
                var messageObjInvalido = new MessageEventArgs(
                                            "Nenhuma alteração foi realizada",
                                            TipoBotao.OK,
                                            TipoInformacao.InformaCao);


                _eventAggregator.GetEvent<MessageEvent>().Publish(messageObjInvalido);
                return;

            }

            ObservableCollection<RL_PERMISSAO_PRODUTO> list = new ObservableCollection<RL_PERMISSAO_PRODUTO>();
            foreach (RL_PERMISSAO_PRODUTO rlProdUnidade in ListaProdutoUnidade)
            {
                // Any row whose type does not map to `Renovar` or `Permitir` is forced to
                // `Renovar`, so only those two types are ever sent.
                if (rlProdUnidade.TP_PERMISSAO.ToEnum<TipoPermissaoProduto>() != TipoPermissaoProduto.Renovar
                    && rlProdUnidade.TP_PERMISSAO.ToEnum<TipoPermissaoProduto>() != TipoPermissaoProduto.Permitir)
                {
                    rlProdUnidade.TP_PERMISSAO = (byte)TipoPermissaoProduto.Renovar;
                }

                // Every row is re-stamped, existing ones included, so all rows get a fresh start
                // date and the current user as grantor, whether or not they were edited.
                rlProdUnidade.DT_INICIO_PERMISSAO = DateTime.Now;
                rlProdUnidade.CO_UNIDADE = Unidade.CO_SEQ_UNIDADE;
                rlProdUnidade.CO_USUARIO_PERMISSIONARIO = UsuarioWPF.GetUser().CodUsuario;
                rlProdUnidade.DT_PERMISSAO = DateTime.Now;
                rlProdUnidade.DT_SOLICITACAO = DateTime.Now;
                rlProdUnidade.ST_PERMISSAO = true;
                // `decimal.Parse` throws if the setting is present but not numeric. That would
                // happen partway through the loop, after earlier rows have already been modified.
                rlProdUnidade.CO_USUARIO_SOLICITANTE = decimal.Parse(ConfigurationManager.AppSettings["UsuarioSistema"]);
                rlProdUnidade.DS_JUSTIFICATIVA_SOLICITANTE = string.Empty;

                rlProdUnidade.TP_PERMISSAO = rlProdUnidade.TP_PERMISSAO.ToEnum<TipoPermissaoProduto>() == default(TipoPermissaoProduto)
                    ? (byte)TipoPermissaoProduto.Renovar : rlProdUnidade.TP_PERMISSAO;
                          
                list.Add(rlProdUnidade);
            }

            // Sends the whole set of rows for the unit, not just the edited ones. Rows removed
            // with the remove command are simply absent from this list.
            _produtoService.SaveUnitPermissions(list);
            _canSave = false;

            var messageOk = new MessageEventArgs(
                                          "Unidades salvas com sucesso!",
                                          TipoBotao.OK,
                                          TipoInformacao.Sucesso);


            _eventAggregator.GetEvent<MessageEvent>().Publish(messageOk);

        }

        private void LimparCampos()
        {
            // Setting the name runs `Filtrar` while the old unit is still assigned, so the
            // available list is briefly rebuilt before it is cleared. Setting `Unidade` to null
            // last also nulls the lists again through its setter.
            NomeProduto = string.Empty;
            ListaProdutoFilter = null;
            ListaProdutoPropriedade = null;
            ListaProdutoUnidade = null;
            Unidade = null;
        }

        public bool CanSaveExecute(object parameter)
        {
            return _canSave;
        }

        private void Filtrar()
        {
            // Runs only when a unit with a positive key is loaded; otherwise the available list is
            // left as it is.
            if (Unidade != null && Unidade.CO_SEQ_UNIDADE > 0)
            {
                // Excludes products already in the unit's rows or granted through its property,
                // matched by key, and matches the name case-insensitively as a substring. An empty
                // name matches every product, for example.
                ListaProdutoFilter = new ObservableCollection<TB_PRODUTO>(_listaProduto.Where(p => !ListaProdutoUnidade.Any(u => u.CO_PRODUTO == p.CO_SEQ_PRODUTO) && !ListaProdutoPropriedade.Any(r => r.CO_SEQ_PRODUTO == p.CO_SEQ_PRODUTO)).Where(p => p.NO_PRODUTO.ToUpper().Contains(_nomeProduto.ToUpper())));
            }
        }


        public void AlterarPermissao(object obj)
        {
            RL_PERMISSAO_PRODUTO prod = (RL_PERMISSAO_PRODUTO)
                obj;
            // Finds the target row by `CO_PRODUTO` and copies in the new type. If none matches,
            // the null result throws.
            ListaProdutoUnidade.FirstOrDefault(n => n.CO_PRODUTO == prod.CO_PRODUTO).TP_PERMISSAO = prod.TP_PERMISSAO;
            _canSave = true;
        }
    }

}
