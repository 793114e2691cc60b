/*
 * Backs the data-group editor (GrupoMetaView): the group's name, the metadata types linked to it
 * and those still available. Dragging a type onto the linked grid adds a link (AddAnexoCmd),
 * dragging a link back removes it (RemoveMetadataCmd); Salvar saves the group, drops the removed
 * links and saves the linked ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Configuracao.ViewModels.MetadataViewModel
{
    /// <summary>
    /// Non-shared export: each editor tab has its own group, its own link lists and its own pending
    /// deletions.
    /// </summary>
    [Export(typeof(GrupoMetaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GrupoMetaViewModel : CLViewModelBase, ITabDefinition
    {
        private readonly IProdutoService _produtoService;
        private readonly IEventAggregator _eventAggregator;

        private TB_GRUPO_DADOS _current;
        private string _filtro = string.Empty;
        private ObservableCollection<TA_TIPO_METADATA> _listaMetadatasAll;
        private ObservableCollection<RL_GRUPO_DADOS_METADATA> _listaMetadatasVinculadas;
        /// <summary>
        /// Stored links that the user removed, waiting to be deleted by Salvar. The list is
        /// replaced by an empty one after a successful save.
        /// </summary>
        private ObservableCollection<RL_GRUPO_DADOS_METADATA> _listaMetadatasExcluidas = new ObservableCollection<RL_GRUPO_DADOS_METADATA>();
        /// <summary>
        /// Copy of the links as Carregar loaded them, used to tell stored links from links added in
        /// this session. It is empty for a new group, so removing a link from a new group never
        /// queues a delete.
        /// </summary>
        private ObservableCollection<RL_GRUPO_DADOS_METADATA> _listaMetadatasAtuais = new ObservableCollection<RL_GRUPO_DADOS_METADATA>();

        [ImportingConstructor]
        public GrupoMetaViewModel(IProdutoService produtoService, IEventAggregator eventAggregator)
        {
            _produtoService = produtoService;
            _eventAggregator = eventAggregator;

            // A new group has code 0, which Salvar treats as "not stored yet".
            Current = new TB_GRUPO_DADOS();
            ListaMetadatasVinculadas = new ObservableCollection<RL_GRUPO_DADOS_METADATA>();
            // The available types are fetched once, with null filters, and sorted by description.
            // ListaMetadatas is derived from this list on every read.
            ListaMetadatasAll = new ObservableCollection<TA_TIPO_METADATA>(_produtoService.FiltrarMetadata(null, null, null).OrderBy(m => m.DS_DESCRICAO));

            SalvarCmd = new DelegateCommand(Salvar);
            AddAnexoCmd = new DelegateCommand<object>(AdicionarMetadata);
            RemoveMetadataCmd = new DelegateCommand<object>(RemoverMetadata);
        }

        #region Propriedades

        public TB_GRUPO_DADOS Current
        {
            get { return _current; }
            set { _current = value; RaisePropertyChanged(() => Current); }
        }

        public string Filtro
        {
            get { return _filtro; }
            set
            {
                // Null becomes empty, so the Contains in ListaMetadatas never receives null. An
                // empty filter matches every description. ListaMetadatas is raised as well,
                // because it is computed from the filter.
                _filtro = value ?? string.Empty;
                RaisePropertyChanged(() => Filtro);
                RaisePropertyChanged(() => ListaMetadatas);
            }
        }

        public ObservableCollection<TA_TIPO_METADATA> ListaMetadatasAll
        {
            get { return _listaMetadatasAll; }
            set
            {
                _listaMetadatasAll = value;
                RaisePropertyChanged(() => ListaMetadatas);
            }
        }

        /// <summary>
        /// The available types whose description contains the filter, without the linked ones.
        /// </summary>
        public ObservableCollection<TA_TIPO_METADATA> ListaMetadatas
        {
            get
            {
                // Rebuilt on every read. A type is dropped when any link has its code as
                // CO_METADATA. Matching ignores case: the filter "cp" keeps "CPF". A null
                // description counts as empty, so that type shows only while the filter is empty.
                return new ObservableCollection<TA_TIPO_METADATA>(ListaMetadatasAll
                    .Where(m => !ListaMetadatasVinculadas.Any(v => v.CO_METADATA == m.CO_SEQ_METADATA))
                    .Where(m => (m.DS_DESCRICAO ?? string.Empty).ToUpper().Contains(Filtro.ToUpper())));
            }
        }

        public ObservableCollection<RL_GRUPO_DADOS_METADATA> ListaMetadatasVinculadas
        {
            get { return _listaMetadatasVinculadas; }
            set
            {
                // Replacing the collection raises ListaMetadatas, because the exclusion depends on
                // the links. Add and Remove on the collection do not pass through this setter,
                // which is why AdicionarMetadata and RemoverMetadata raise it themselves.
                _listaMetadatasVinculadas = value;
                RaisePropertyChanged(() => ListaMetadatasVinculadas);
                RaisePropertyChanged(() => ListaMetadatas);
            }
        }

        #endregion

        #region Commands

        public ICommand SalvarCmd { get; set; }
        public ICommand AddAnexoCmd { get; set; }
        public ICommand RemoveMetadataCmd { get; set; }

        #endregion

        #region Métodos

        /// <summary>
        /// Does nothing for anything that is not a type, and nothing for a type already linked. A
        /// type whose stored link was removed in this session gets that same link back and leaves
        /// the pending deletions, so a remove followed by a re-add deletes nothing.
        /// </summary>
        private void AdicionarMetadata(object parametro)
        {
            var metadata = parametro as TA_TIPO_METADATA;
            if (metadata == null || ListaMetadatasVinculadas.Any(v => v.CO_METADATA == metadata.CO_SEQ_METADATA))
                return;

            var existente = _listaMetadatasExcluidas.FirstOrDefault(v => v.CO_METADATA == metadata.CO_SEQ_METADATA);
            if (existente != null)
                _listaMetadatasExcluidas.Remove(existente);

            // A new link takes the group's current code, which is 0 while the group is unsaved;
            // Salvar overwrites it with the saved code.
            ListaMetadatasVinculadas.Add(existente ?? new RL_GRUPO_DADOS_METADATA()
            {
                CO_GRUPO_DADOS = Current.CO_SEQ_GRUPO_DADOS,
                CO_METADATA = metadata.CO_SEQ_METADATA,
                TA_TIPO_METADATA = metadata
            });
            RaisePropertyChanged(() => ListaMetadatas);
        }

        private void RemoverMetadata(object parametro)
        {
            var link = parametro as RL_GRUPO_DADOS_METADATA;
            // Remove returns false for a link that is not in the grid, and then nothing changes.
            if (link == null || !ListaMetadatasVinculadas.Remove(link))
                return;

            // Only a link that Carregar loaded is stored and has to be deleted on save.
            if (_listaMetadatasAtuais.Contains(link))
                _listaMetadatasExcluidas.Add(link);
            RaisePropertyChanged(() => ListaMetadatas);
        }

        private void Salvar()
        {
            if (string.IsNullOrWhiteSpace(Current.DS_GRUPO_DADOS))
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Informe o nome do grupo de dados!", TipoBotao.OK, TipoInformacao.AVISO));
                return;
            }

            try
            {
                // Code 0 means a new group: only then are the creation date and user stamped.
                if (Current.CO_SEQ_GRUPO_DADOS == 0)
                {
                    Current.DT_CADASTRO = DateTime.Now;
                    Current.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
                }
                // Current becomes the object the service returns, and its code is what the links
                // take below.
                Current = _produtoService.SaveDataGroup(Current);

                // Pending deletions are sent before the linked list is saved.
                if (_listaMetadatasExcluidas.Count > 0)
                    _produtoService.RemoveDataGroup(_listaMetadatasExcluidas);

                // Every link gets the saved code, which also covers links added while the group
                // was still new.
                foreach (var link in ListaMetadatasVinculadas)
                    link.CO_GRUPO_DADOS = Current.CO_SEQ_GRUPO_DADOS;
                _produtoService.SaveDataGroupMetas(ListaMetadatasVinculadas);
            }
            catch (Exception ex)
            {
                // On an error only the message is shown. The pending deletions and the grids are
                // kept as they were, and nothing is reloaded.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.ERRO));
                return;
            }

            // After a successful save the pending deletions are cleared, and Carregar reloads the
            // group, its links and the snapshot of stored links from the service.
            _listaMetadatasExcluidas = new ObservableCollection<RL_GRUPO_DADOS_METADATA>();
            Carregar(Current.CO_SEQ_GRUPO_DADOS);
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Grupo de dados salvo com sucesso!", TipoBotao.OK, TipoInformacao.SUCESSO));
        }

        /// <summary>
        /// A code with no group leaves the screen unchanged. The links are fetched with
        /// TA_TIPO_METADATA included, which the linked grid and the add logic use. The snapshot is
        /// a new collection holding the same link objects.
        /// </summary>
        private void Carregar(int coGrupoDados)
        {
            var grupo = _produtoService.FilterDataGroup(new GrupoDados() { Codigo = coGrupoDados });
            if (grupo == null)
                return;

            Current = grupo;
            ListaMetadatasVinculadas = new ObservableCollection<RL_GRUPO_DADOS_METADATA>(
                _produtoService.FilterDataGroupMetadata(new GrupoDadosMetadata() { Grupo = new GrupoDados() { Codigo = coGrupoDados } },
                                                        new ObservableCollection<string>() { "TA_TIPO_METADATA" }));
            _listaMetadatasAtuais = new ObservableCollection<RL_GRUPO_DADOS_METADATA>(ListaMetadatasVinculadas);
        }

        #endregion

        #region ITabDefinition

        /// <summary>
        /// Receives the code of the data group chosen on MetadataView.
        /// </summary>
        public void DefineTab(object parameter)
        {
            // Accepts any parameter whose text parses to a positive int, so 12 and "12" both load.
            // Null, 0, negative values and other text leave a new, empty group.
            int codigo;
            if (parameter != null && int.TryParse(parameter.ToString(), out codigo) && codigo > 0)
                Carregar(codigo);
        }

        /// <summary>
        /// Does nothing; this editor takes its group only through the other overload.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
