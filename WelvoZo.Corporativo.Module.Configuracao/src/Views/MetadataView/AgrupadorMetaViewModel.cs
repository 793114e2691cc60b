/*
 * Keeps two complementary lists for the chosen group type. ListaGrupoDadosAll holds the data
 * groups not linked to the type and is shown through the filtered ListaGrupoDados.
 * ListaGruposAgrupadorVinculadas holds the link rows for the type. Choosing a type runs
 * OnEditarGrupoDados, which reloads both lists from IProdutoService and keeps a copy of the loaded
 * links in ListaGruposAgrupadorAtuais. The add and remove commands move a group between the two
 * lists, and removing a link that is in that copy queues it in ListaGruposAgrupadorExcluidos,
 * which Salvar deletes before saving the current links.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Util.Extensions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Windows.Controls;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    /// <summary>
    /// NonShared gives each import its own instance, so every view keeps its own pending edits.
    /// </summary>
    [Export(typeof(AgrupadorMetaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AgrupadorMetaViewModel : CLViewModelBase
    {
        #region Atributos

        IRegionManager _iRegionManager;
        IEventAggregator _iEventAggregator;
        IProdutoService _produtoService;
        private readonly IAgrupadorService _agrupadorService;
        ObservableCollection<RL_TG_GRUPO_DADOS> _gruposAgrupador;
        ObservableCollection<TB_GRUPO_DADOS> _listaGrupoDadosAll;
        /// <summary>
        /// Holds stored link rows, taken from ListaGruposAgrupadorAtuais, that were dragged out; it
        /// is emptied whenever a type is set and after a save.
        /// </summary>
        ObservableCollection<RL_TG_GRUPO_DADOS> _listaGruposAgrupadorExcluidos;
        /// <summary>
        /// Holds the links as loaded for the current type; a row being here is what tells
        /// RemoverMetadata that the link exists in the store.
        /// </summary>
        ObservableCollection<RL_TG_GRUPO_DADOS> _listaGruposAgrupadorAtuais;
        ObservableCollection<RL_TG_GRUPO_DADOS> _listaGruposAgrupadorVinculadas;
        TA_TIPO_GRUPO _tipoGrupoSelecionado;
        ObservableCollection<TA_TIPO_GRUPO> _listaAgrupador;
        byte _agrupadorSelecionado;

        #endregion

        #region Propriedades

        public ObservableCollection<RL_TG_GRUPO_DADOS> GruposAgrupador
        {
            get { return _gruposAgrupador; }
            set
            {
                _gruposAgrupador = value;
                RaisePropertyChanged(() => this.GruposAgrupador);
            }
        }

        public ObservableCollection<TB_GRUPO_DADOS> ListaGrupoDadosAll
        {
            get { return _listaGrupoDadosAll; }
            set
            {
                _listaGrupoDadosAll = value;
                RaisePropertyChanged(() => this.ListaGrupoDadosAll);
            }
        }

        /// <summary>
        /// The setter raises ListaGrupoDados rather than itself, because the grid's list is rebuilt
        /// from this text on every read.
        /// </summary>
        public string FiltroGrupoDados
        {
            get { return _filtroGrupoDados; }
            set
            {
                _filtroGrupoDados = value;
                this.RaisePropertyChanged(() => ListaGrupoDados);
            }
        }

        public ObservableCollection<RL_TG_GRUPO_DADOS> ListaGruposAgrupadorExcluidos
        {
            get { return _listaGruposAgrupadorExcluidos; }
            set
            {
                _listaGruposAgrupadorExcluidos = value;
                RaisePropertyChanged(() => this.ListaGruposAgrupadorExcluidos);
            }
        }

        public ObservableCollection<RL_TG_GRUPO_DADOS> ListaGruposAgrupadorAtuais
        {
            get { return _listaGruposAgrupadorAtuais; }
            set
            {
                _listaGruposAgrupadorAtuais = value;
                RaisePropertyChanged(() => this.ListaGruposAgrupadorAtuais);
            }
        }

        public ObservableCollection<RL_TG_GRUPO_DADOS> ListaGruposAgrupadorVinculadas
        {
            get { return _listaGruposAgrupadorVinculadas; }
            set
            {
                _listaGruposAgrupadorVinculadas = value;
                RaisePropertyChanged(() => this.ListaGruposAgrupadorVinculadas);
            }
        }

        public ObservableCollection<TB_GRUPO_DADOS> ListaGrupoDados
        {
            get
            {
                // A new sorted collection is built on each read, so changes to ListaGrupoDadosAll
                // appear only after ListaGrupoDados is raised. Matching ignores case: the filter
                // "cli" keeps both "Cliente" and "CLIENTES", and an empty filter keeps every group
                // because Contains of an empty string is true.
                return new ObservableCollection<TB_GRUPO_DADOS>(this.ListaGrupoDadosAll.Where(me => me.DS_GRUPO_DADOS.ToUpper().Contains(FiltroGrupoDados.ToUpper())).OrderBy(me => me.DS_GRUPO_DADOS).ToList());
            }
        }

        public TA_TIPO_GRUPO TipoGrupoSelecionado
        {
            get { return _tipoGrupoSelecionado; }
            set
            {

                _tipoGrupoSelecionado = value;
                RaisePropertyChanged(() => this.TipoGrupoSelecionado);
            }
        }

        public ObservableCollection<TA_TIPO_GRUPO> ListaAgrupador
        {
            get { return _listaAgrupador; }
            set
            {
                _listaAgrupador = value;
                RaisePropertyChanged(() => this.ListaAgrupador);
            }
        }

        public byte AgrupadorSelecionado
        {
            get { return _agrupadorSelecionado; }
            set
            {
                // Each assignment, even of the same value, clears the pending deletions and
                // reloads from the service, discarding unsaved moves.
                _agrupadorSelecionado = value;
                ListaGruposAgrupadorExcluidos = new ObservableCollection<RL_TG_GRUPO_DADOS>();
                OnEditarGrupoDados();
                RaisePropertyChanged(() => this.AgrupadorSelecionado);


            }
        }

        #endregion

        #region Comandos

        public ICommand SalvarCmd { get; set; }
        public ICommand AdicionarMetadadoCmd { get; set; }
        public ICommand AddAnexoCmd { get; set; }
        public ICommand RemoveMetadataCmd { get; set; }

        #endregion

        #region Construtor

        /// <summary>
        /// Starts empty rather than null so ListaGrupoDados can filter before any text is typed.
        /// </summary>
        private string _filtroGrupoDados = string.Empty;
        [ImportingConstructor]
        public AgrupadorMetaViewModel(IRegionManager regionManager, IEventAggregator eventAggregator, IProdutoService produtoService, IAgrupadorService agrupadorService)
        {
            _iRegionManager = regionManager;
            _iEventAggregator = eventAggregator;
            _produtoService = produtoService;
            _agrupadorService = agrupadorService;

            ListaGrupoDadosAll = new ObservableCollection<TB_GRUPO_DADOS>(this._produtoService.FilterDataGroups(new GrupoDados()).OrderBy(p => p.DS_GRUPO_DADOS));
            ListaGruposAgrupadorExcluidos = new ObservableCollection<RL_TG_GRUPO_DADOS>();
            // Types whose description is DOCUMENTO or MALOTE, ignoring case, are left out of the
            // type list.
            ListaAgrupador = new ObservableCollection<TA_TIPO_GRUPO>(this._agrupadorService.ListarTipoGrupo().Where(p => p.DS_DESCRICAO.ToUpper() != "DOCUMENTO" && p.DS_DESCRICAO.ToUpper() != "MALOTE"));

            RegisterCommands();
        }
        #endregion

        #region Metodos

        private void RegisterCommands()
        {
            this.SalvarCmd = new DelegateCommand(this.Salvar);
            this.AddAnexoCmd = new DelegateCommand<object>(this.AdicionarAnexo);
            this.RemoveMetadataCmd = new DelegateCommand<object>(this.RemoverMetadata);
            
            
        }

        #endregion

        #region Funções

        /// <summary>
        /// Removals are sent before saves; afterward the screen goes back to Pacote and reloads.
        /// </summary>
        private void Salvar()
        {
            // ListaGruposAgrupadorVinculadas is null until a type is loaded or a group is added,
            // so it is treated as empty before then.
            if (ListaGruposAgrupadorExcluidos.Count == 0 && (ListaGruposAgrupadorVinculadas == null || ListaGruposAgrupadorVinculadas.Count == 0))
            {
                Microsoft.Windows.Controls.MessageBox.Show("Selecione grupo de dados para inserção ou exclusão!", "Título", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // With no type chosen (0), nothing is sent and no message is shown.
            if (AgrupadorSelecionado > 0)
            {
                // Every link, including rows loaded from the store, is stamped with the current
                // type before saving.
                foreach (var item in ListaGruposAgrupadorVinculadas)
                {
                    item.CO_TIPO_GRUPO = AgrupadorSelecionado;
                }

               
                // Dragging out loaded group 7 and then dropping it back leaves the old row for 7
                // in the deletion list and a new row for 7 among the links, so the deletion
                // reaches the store before the new row is saved.
                _produtoService.RemoveDataGroupAgrupador(ListaGruposAgrupadorExcluidos);
                _produtoService.SaveDataGroupAgrupador(ListaGruposAgrupadorVinculadas);

                Microsoft.Windows.Controls.MessageBox.Show("Grupos de Agrupador cadastrado com sucesso!", "Título", MessageBoxButton.OK, MessageBoxImage.Information);
                ListaGruposAgrupadorExcluidos = new ObservableCollection<RL_TG_GRUPO_DADOS>();
                // This setter already clears the deletions and reloads the links for Pacote.
                AgrupadorSelecionado = (byte)TipoGrupo.PACOTE;
                // First throws if Pacote was filtered out of ListaAgrupador.
                TipoGrupoSelecionado = ListaAgrupador.Where(p => p.CO_SEQ_TIPO_GRUPO == AgrupadorSelecionado).First();
                OnEditarGrupoDados();
            }
        }

        private void AdicionarAnexo(object parametro)
        {
            // A null or empty list is replaced with a new one, which raises the property change so
            // the grid binds to it.
            if (ListaGruposAgrupadorVinculadas == null || this._listaGruposAgrupadorVinculadas.Count == 0)
                ListaGruposAgrupadorVinculadas = new ObservableCollection<RL_TG_GRUPO_DADOS>();

            TB_GRUPO_DADOS grupoDados = parametro as TB_GRUPO_DADOS;
            // Parameters that are not a data group, and groups already linked by CO_GRUPO_DADOS,
            // are ignored, so dropping the same group twice adds no duplicate.
            if (grupoDados != null && !ListaGruposAgrupadorVinculadas.Any(l => l.CO_GRUPO_DADOS == grupoDados.CO_SEQ_GRUPO_DADOS))
            {
                // The new link row is stamped with the current type, the logged-in user and the
                // current time.
                ListaGruposAgrupadorVinculadas.Add(new RL_TG_GRUPO_DADOS() { CO_TIPO_GRUPO = AgrupadorSelecionado, CO_GRUPO_DADOS = grupoDados.CO_SEQ_GRUPO_DADOS, TB_GRUPO_DADOS = grupoDados, CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario, DT_CADASTRO = DateTime.Now });

                // Taking the group out of the pool keeps it from showing in both grids.
                ListaGrupoDadosAll.Remove(grupoDados);
                this.RaisePropertyChanged(() => ListaGrupoDados);
            }
        }

        private void OnEditarGrupoDados()
        {
            // The pool is fetched again in full on every call, so unsaved moves are lost.
            ListaGrupoDadosAll = new ObservableCollection<TB_GRUPO_DADOS>(this._produtoService.FilterDataGroups(new GrupoDados()).OrderBy(p => p.DS_GRUPO_DADOS));

            // When AgrupadorSelecionado is 0, only the pool is reloaded and the links and their
            // copy keep their previous contents.
            if (AgrupadorSelecionado > 0)
            {
                GrupoDadosAgrupador grupoDadosAgrupador = new GrupoDadosAgrupador()
                {
                    TipoGrupo = AgrupadorSelecionado.ToEnum<TipoGrupo>()
                };

                ObservableCollection<string> paraIncluir = new ObservableCollection<string>();
                paraIncluir.Add("TB_GRUPO_DADOS");
                ListaGruposAgrupadorVinculadas = new ObservableCollection<RL_TG_GRUPO_DADOS>(this._produtoService.FilterDataGroupAgrupador(grupoDadosAgrupador, paraIncluir));

                // Each linked group is taken out of the pool by code. For example, a pool of
                // groups 1 to 10 with links to 3 and 7 ends with 8 groups.
                foreach (var item in ListaGruposAgrupadorVinculadas)
                {
                    TB_GRUPO_DADOS dataGroupRemover = this.ListaGrupoDadosAll.Where(me => me.CO_SEQ_GRUPO_DADOS == item.CO_GRUPO_DADOS).FirstOrDefault();
                    if (dataGroupRemover != null)
                    {
                        ListaGrupoDadosAll.Remove(dataGroupRemover);
                    }
               }
                this.RaisePropertyChanged(() => ListaGrupoDados);

                // This is a separate collection, so later adds and removes in the links leave this
                // copy as it was loaded.
                ListaGruposAgrupadorAtuais = new ObservableCollection<RL_TG_GRUPO_DADOS>(ListaGruposAgrupadorVinculadas);                
            }
        }

        private void RemoverMetadata(object parametro)
        {
            RL_TG_GRUPO_DADOS grpDadosAgrupador = parametro as RL_TG_GRUPO_DADOS;
            // The method does nothing when the group is already back in the pool, which stops a
            // repeated drop of the same row from adding it twice.
            if (grpDadosAgrupador != null && !ListaGrupoDadosAll.Any(m => m.CO_SEQ_GRUPO_DADOS == grpDadosAgrupador.CO_GRUPO_DADOS))
            {
                GrupoDados grupoDados = new GrupoDados()
                {
                    Codigo = grpDadosAgrupador.CO_GRUPO_DADOS

                };
                // The group is fetched again by code. If the service returns none, the row stays
                // linked and nothing changes.
                TB_GRUPO_DADOS dataGroup = this._produtoService.FilterDataGroup(grupoDados);
                if (dataGroup != null)
                {
                    ListaGrupoDadosAll.Add(dataGroup);
                    this.RaisePropertyChanged(() => ListaGrupoDados);
                    ListaGruposAgrupadorVinculadas.Remove(grpDadosAgrupador);

                    // Only a row loaded for the current type is queued for deletion, and the
                    // copy's own instance is the one queued. For example, group 7 loaded earlier
                    // is queued, while group 12 added in this session simply leaves the list.
                    if (ListaGruposAgrupadorAtuais != null && ListaGruposAgrupadorAtuais.Count > 0 && ListaGruposAgrupadorAtuais.Any(me=>me.CO_GRUPO_DADOS == grpDadosAgrupador.CO_GRUPO_DADOS && me.CO_TIPO_GRUPO == this.AgrupadorSelecionado))
                    {
                        ListaGruposAgrupadorExcluidos.Add(ListaGruposAgrupadorAtuais.Where(me => me.CO_GRUPO_DADOS == grpDadosAgrupador.CO_GRUPO_DADOS && me.CO_TIPO_GRUPO == this.AgrupadorSelecionado).FirstOrDefault());

                    }
                }
            }
        }
        #endregion

    }
}
