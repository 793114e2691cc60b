/*
 * Backs a grid of mailbag items that are groups. Assigning the item list fills each group item's
 * grouping record from the grouping service, then notifies the view. EditarCmd receives a group
 * code as text and finds the matching item's grouping. It checks the user's company against the
 * EmpresaSolrevia setting, then builds a tab header and a transfer dictionary. Finally it
 * publishes AdicionarTabEvent so PesquisarPacoteView opens on a chosen initial tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Protocolo.Views.Pacote;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;

namespace WelvoZo.Corporativo.Module.Malotes.Views.ItensMaloteView
{
    [Export(typeof(GridGruposViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GridGruposViewModel : CLViewModelBase
    {
        /// <summary>
        /// Used both for the MessageEvent alert shown to restricted users and for the
        /// AdicionarTabEvent that opens the edit tab.
        /// </summary>
        public readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IAgrupadorService _agrupadorService;
        private bool _canEdit;
        private bool _isChecked;

        public ICommand EditarCmd { get; set; }

        /// <summary>
        /// Starts as an empty collection, so no service calls happen until the setter is used.
        /// </summary>
        private ObservableCollection<TB_MALOTE_ITENS> _listaAgrupadorPacote = new ObservableCollection<TB_MALOTE_ITENS>();
        public ObservableCollection<TB_MALOTE_ITENS> ListaAgrupadorPacote 
        { 
            get
            {
                return _listaAgrupadorPacote; 
            }
            set
            {
                _listaAgrupadorPacote = value;
                // Loading runs before the change notification, so bound views see items whose
                // TB_AGRUPADOR is already filled; it makes one synchronous service call per
                // qualifying item.
                LoadAgrupador(_listaAgrupadorPacote);                
                RaisePropertyChanged(() => ListaAgrupadorPacote);

            }
        }

        [ImportingConstructor]
        public GridGruposViewModel(IRegionManager regionManager, IEventAggregator eventAggregator,
            IAgrupadorService agrupadorService)
        {
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;
            _agrupadorService = agrupadorService;

            // The command parameter is the group code as a string; Editar turns it back into an
            // int with int.Parse.
            EditarCmd = new DelegateCommand<string>(Editar);
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set
            {
                _canEdit = value;
                RaisePropertyChanged(() => CanEdit);
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }

        /// <summary>
        /// Re-reads the EmpresaSolrevia app setting on every access: a missing or empty value gives
        /// 0, otherwise the text is parsed as Int16, so "12" gives 12.
        /// </summary>
        public Int16 EmpresaSolrevia
        {
            get
            {
                if (string.IsNullOrEmpty(ConfigurationManager.AppSettings["EmpresaSolrevia"]))
                    return 0;
                else
                    return Int16.Parse(ConfigurationManager.AppSettings["EmpresaSolrevia"]);
            }
        }

        /// <summary>
        /// Changes the items in place rather than building a new list; a null list does nothing,
        /// and items that are not of type GRUPO or have no CO_GRUPO keep their current
        /// TB_AGRUPADOR.
        /// </summary>
        private void LoadAgrupador(ObservableCollection<TB_MALOTE_ITENS> maloteItens)
        {
            if (maloteItens == null)
                return;

            foreach (var ai in maloteItens)
            {
                // The string list names the related paths the service is asked to load with the
                // grouping: product and unit, plus document links with their type and metadata.
                if (ai.CO_GRUPO != null && ai.CO_TIPOITEM_MALOTE == (int)POCO.Enums.TipoItemMalote.GRUPO)
                    ai.TB_AGRUPADOR = _agrupadorService.Load(new Agrupador() { Codigo = ai.CO_GRUPO },
                        new ObservableCollection<string>() { "VW_PRODUTO", "VW_PRODUTO.VW_UNIDADE", "RL_DOC_GRUPO", "RL_DOC_GRUPO.TB_DOCUMENTOS", "RL_DOC_GRUPO.TB_DOCUMENTOS.VW_PRODUTO_TIPO_DOCUMENTO", "RL_DOC_GRUPO.TB_DOCUMENTOS.RL_DOCUMENTO_METADATA"});
            }
        }

        /// <summary>
        /// Opens the grouping of the item whose CO_GRUPO matches coGrupo in a new tab, unless the
        /// company check below stops it first.
        /// </summary>
        private void Editar(string coGrupo)
        {
            // Takes the first item whose CO_GRUPO equals the parsed code; duplicates beyond the
            // first are ignored.
            var agrupador = ListaAgrupadorPacote.FirstOrDefault(p => p.CO_GRUPO == int.Parse(coGrupo)).TB_AGRUPADOR;

            // Users whose company equals EmpresaSolrevia may only open groups of type 7; any other
            // type shows an alert and stops.
            if (UsuarioWPF.Unidade.CO_EMPRESA.Equals(EmpresaSolrevia) && agrupador.CO_TIPO_GRUPO != (int)POCO.Enums.TipoGrupo.LACRE)
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Usuário de unidades da CEXEMP tem permissão de edição apenas de LACRE!", TipoBotao.Ok, TipoInformacao.Alerta));
                return;
            }

            // The tab header defaults to the formatted number; LACRE and LACREBAG get a prefix, so
            // a LACRE grouping numbered "123" gets the header "LACRE: 123".
            var numerado = agrupador.NUMERO_FORMATADO;
            if (agrupador.CO_TIPO_GRUPO == (int)POCO.Enums.TipoGrupo.LACRE)
                numerado = string.Format("LACRE: {0}", agrupador.NUMERO_FORMATADO);

            if (agrupador.CO_TIPO_GRUPO == (int)POCO.Enums.TipoGrupo.LACREBAG)
                numerado = string.Format("LACRE BAG: {0}", agrupador.NUMERO_FORMATADO);

            // The grouping is passed by its CO_SEQ_GRUPO key, and AbaAtiva picks the first tab:
            // PACOTE opens DocumentoGrid, LACREBAG opens InformacoesView, and every other type
            // opens GrupoGrid.
            var transfObj = new Dictionary<string, object> { { "Agrupador", agrupador.CO_SEQ_GRUPO } };

            if (agrupador.CO_TIPO_GRUPO == (int)POCO.Enums.TipoGrupo.PACOTE)
                transfObj.Add("AbaAtiva", typeof(DocumentoGrid));
            else if (agrupador.CO_TIPO_GRUPO == (int)POCO.Enums.TipoGrupo.LACREBAG)
                transfObj.Add("AbaAtiva", typeof(Module.Protocolo.Views.Pacote.InformacoesView));
            else
                transfObj.Add("AbaAtiva", typeof(GrupoGrid));

            var evento = new TabEventArgs
            {
                Header = numerado,
                TransferObjects = transfObj,
                ViewType = typeof(PesquisarPacoteView)
            };

            // Opening the tab is left to whatever subscribes to AdicionarTabEvent.
            _eventAggregator.GetEvent<AdicionarTabEvent>().Publish(evento);
        }
    }
}
