/*
 * Loads one loan with its items and their events through the loan service, turns each item into a
 * row object, and offers commands that change the items or the loan through that service.
 * DefineTab starts the load through DetalharEmprestimoCmd, which sets the bound properties on the
 * UI dispatcher. Most actions go through Executar, which publishes a message and, on success,
 * reloads the same loan. Item actions find the entity by matching the selected row's item code in
 * the loaded loan, so a loan must be loaded and a row selected first. Document and group searches
 * report back through aggregator events filtered by this instance's Guid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.Infrastructure.VO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.ServiceClient.EmprestimoService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using TB_UNIDADE = WelvoZo.Corporativo.POCO.TB_UNIDADE;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Emprestimo
{
    /// <summary>
    /// Details of one loan: its items and the events of each item, and what can be done to them
    /// (details, SISDOC link and lookup, box or folder link, new items, location text, finish,
    /// cancel, unreserve, force return, print). The loan number comes from the tab's transfer
    /// object (ConsultaEmprestimoView's "Detalhes").
    /// </summary>
    [Export(typeof(DetalhesEmprestimoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DetalhesEmprestimoViewModel : CLViewModelBase, ITabDefinition, IRegisterEvents
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IEmprestimoService _emprestimoService;
        private readonly IDocumentoService _documentoService;
        private readonly IUsuarioService _usuarioService;
        /// <summary>
        /// Guards RegisterEvents so that the two subscriptions are added only once for each
        /// instance.
        /// </summary>
        private bool _eventosRegistrados;

        /// <summary>
        /// MEF supplies the four services. Every command is built here, so a binding never sees a
        /// null command, apart from the two the view assigns.
        /// </summary>
        [ImportingConstructor]
        public DetalhesEmprestimoViewModel(IEventAggregator eventAggregator, IEmprestimoService emprestimoService,
            IDocumentoService documentoService, IUsuarioService usuarioService)
        {
            _eventAggregator = eventAggregator;
            _emprestimoService = emprestimoService;
            _documentoService = documentoService;
            _usuarioService = usuarioService;

            // Takes the loan code as text and returns the same text. Recarregar and DefineTab both
            // start loads through it.
            DetalharEmprestimoCmd = new AsyncCommand<string, string>(DetalharEmprestimo);
            BuscarItensEventosCmd = new DelegateCommand<object>(BuscarItensEventos);
            RemoverItensEventosCmd = new DelegateCommand<object>(RemoverItensEventos);
            ExibirDetalhesItemEmprestimoCmd = new DelegateCommand<object>(ExibirDetalhesItemEmprestimo);
            FinalizarEmprestimoCmd = new DelegateCommand<object>(FinalizarEmprestimo);
            FinalizarEmprestimoInconsistenciaCmd = new DelegateCommand<object>(FinalizarItemInconsistencia);
            CancelarEmprestimoCmd = new DelegateCommand<object>(CancelarEmprestimo);
            DesreservarEmprestimoCmd = new DelegateCommand<object>(DesreservarItem);
            VincularPastaCmd = new DelegateCommand<object>(VincularPasta);
            VincularCaixaCmd = new DelegateCommand<object>(VincularCaixa);
            SalvarItensEmprestimoCmd = new DelegateCommand<object>(SalvarItensEmprestimo);
            SalvarDescricaoLocalizacaoCmd = new DelegateCommand<object>(SalvarDescricaoLocalizacao);
            RevalidarEnderecamentoCmd = new DelegateCommand<object>(RevalidarEnderecamento);
            // Removes a pending SISDOC entry from the list only; the parameter must be an
            // ItemEmprestimoVO. No service call is made.
            RemoverSISDOCCmd = new DelegateCommand<object>(o => ListaConsultaSISDOC.Remove((ItemEmprestimoVO)o));
            // ItemSelecionado is called inside the lambda, so a lookup failure for the selected
            // row is caught by Executar and shown as a message.
            DesvincularSISDOCCmd = new DelegateCommand<object>(o => Executar(() => _emprestimoService.DesvincularLegadoItem(ItemSelecionado()), "SISDOC desvinculado."));
            DesabilitarSISDOCCmd = new DelegateCommand<object>(o => Executar(() => _emprestimoService.DesativarSISDOC(ItemSelecionado()), "SISDOC desabilitado."));
            ConsultarSISDOCCmd = new DelegateCommand<object>(ConsultarSISDOC);
            // The row's long? code is narrowed to int? for the service, and the details replace
            // ListaDetalheSISDOC.
            PreencherSISDOCIntegrationCmd = new DelegateCommand<object>(o => ListaDetalheSISDOC = _emprestimoService.DetalheDocumentoSISDOC((int?)ItemEmprestimoSelecionado.Codigo));
            RemoverDocumentoCmd = new DelegateCommand<object>(o => ListaDocumento.Remove((TB_DOCUMENTOS)o));
            RemoverAgrupadorCmd = new DelegateCommand<object>(o => ListaAgrupador.Remove((TB_AGRUPADOR)o));
            // Acts on the selected row's item code with the logged-in user's code.
            LocalizarPelaEntradaCmd = new DelegateCommand<object>(o => Executar(() => _emprestimoService.LocalizarPelaEntrada(ItemEmprestimoSelecionado.CodigoItemEmprestimo, CodUsuario), "Item localizado pela entrada."));
            ImprimirDocCmd = new DelegateCommand<object>(ImprimirDoc);
            // Reloads the loan after the view reports a saved document.
            DocumentoSalvoCmd = new DelegateCommand<object>(o => Recarregar());
            // Records a new EM_DEVOLUCAO event for the selected item, built by NovoEvento with the
            // current user and time.
            ForçarDevoluçaoItemCmd = new DelegateCommand<object>(o => Executar(() => _emprestimoService.AdicionarItemEmDevolucao(NovoEvento(EventoItemEmprestimo.EM_DEVOLUCAO)), "Devolução do item registrada."));

            // A fresh Guid for each instance. RegisterEvents filters selection events on it, so
            // only searches tagged with this Guid reach this screen.
            Guid = System.Guid.NewGuid();
        }

        #region Commands

        /// <summary>
        /// Typed as AsyncCommand rather than ICommand, so Recarregar and DefineTab can pass the
        /// loan code as a string.
        /// </summary>
        public AsyncCommand<string, string> DetalharEmprestimoCmd { get; private set; }
        public ICommand BuscarItensEventosCmd { get; private set; }
        public ICommand RemoverItensEventosCmd { get; private set; }
        public ICommand ExibirDetalhesItemEmprestimoCmd { get; private set; }
        public ICommand FinalizarEmprestimoCmd { get; private set; }
        public ICommand FinalizarEmprestimoInconsistenciaCmd { get; private set; }
        public ICommand CancelarEmprestimoCmd { get; private set; }
        public ICommand DesreservarEmprestimoCmd { get; private set; }
        public ICommand VincularPastaCmd { get; private set; }
        public ICommand VincularCaixaCmd { get; private set; }
        public ICommand SalvarItensEmprestimoCmd { get; private set; }
        public ICommand SalvarDescricaoLocalizacaoCmd { get; private set; }
        public ICommand RevalidarEnderecamentoCmd { get; private set; }
        public ICommand RemoverSISDOCCmd { get; private set; }
        public ICommand DesvincularSISDOCCmd { get; private set; }
        public ICommand DesabilitarSISDOCCmd { get; private set; }
        public ICommand ConsultarSISDOCCmd { get; private set; }
        public ICommand PreencherSISDOCIntegrationCmd { get; private set; }
        public ICommand RemoverDocumentoCmd { get; private set; }
        public ICommand RemoverAgrupadorCmd { get; private set; }
        public ICommand LocalizarPelaEntradaCmd { get; private set; }
        public ICommand ImprimirDocCmd { get; private set; }
        public ICommand DocumentoSalvoCmd { get; private set; }
        public ICommand ForçarDevoluçaoItemCmd { get; private set; }

        /// <summary>
        /// Set by the view: closes the document search once a document is taken.
        /// </summary>
        public ICommand DocConsultadoCmd { get; set; }

        /// <summary>
        /// Set by the view: closes the group search once a group is taken.
        /// </summary>
        public ICommand AgrupadorConsultadoCmd { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Set to true by DefineTab and Recarregar just before a load starts.
        /// </summary>
        private bool _isBusy;
        public bool IsBusy { get { return _isBusy; } set { _isBusy = value; RaisePropertyChanged(() => IsBusy); } }

        private TB_EMPRESTIMO _emprestimoSelecionado;
        public TB_EMPRESTIMO EmprestimoSelecionado { get { return _emprestimoSelecionado; } set { _emprestimoSelecionado = value; RaisePropertyChanged(() => EmprestimoSelecionado); } }

        /// <summary>
        /// Replaced as a whole on each load with the rows built by ParaVO.
        /// </summary>
        private ObservableCollection<ItemEmprestimoVO> _itensEmprestimo = new ObservableCollection<ItemEmprestimoVO>();
        public ObservableCollection<ItemEmprestimoVO> ItensEmprestimo { get { return _itensEmprestimo; } set { _itensEmprestimo = value; RaisePropertyChanged(() => ItensEmprestimo); } }

        /// <summary>
        /// One row per item, with the item's events inserted below it when it is expanded.
        /// </summary>
        private ObservableCollection<ItemEmprestimoVO> _eventosEmprestimo = new ObservableCollection<ItemEmprestimoVO>();
        /// <summary>
        /// Built on each load as a separate collection over the same row objects. Inserting event
        /// rows therefore leaves ItensEmprestimo unchanged, and any expanded event rows disappear
        /// on reload.
        /// </summary>
        public ObservableCollection<ItemEmprestimoVO> EventosEmprestimo { get { return _eventosEmprestimo; } set { _eventosEmprestimo = value; RaisePropertyChanged(() => EventosEmprestimo); } }

        /// <summary>
        /// Raises no change notice. NovoEvento, ItemSelecionado and several commands read it, and
        /// RevalidarEnderecamento sets it from its parameter.
        /// </summary>
        public ItemEmprestimoVO ItemEmprestimoSelecionado { get; set; }

        /// <summary>
        /// Fetched only on the first load and kept for later reloads. DetalharEmprestimo raises its
        /// change notice by hand.
        /// </summary>
        public ObservableCollection<TA_INCONSISTENCIA_LOCALIZACAO> ListaInconsistencia { get; private set; }

        /// <summary>
        /// FinalizarEmprestimo takes the inconsistency path only when this object's code is greater
        /// than zero. FinalizarItemInconsistencia uses it as it is.
        /// </summary>
        private TA_INCONSISTENCIA_LOCALIZACAO _inconsistenciaSelecionada = new TA_INCONSISTENCIA_LOCALIZACAO();
        public TA_INCONSISTENCIA_LOCALIZACAO InconsistenciaSelecionada { get { return _inconsistenciaSelecionada; } set { _inconsistenciaSelecionada = value; RaisePropertyChanged(() => InconsistenciaSelecionada); } }

        private string _textoJustificativa;
        public string TextoJustificativa { get { return _textoJustificativa; } set { _textoJustificativa = value; RaisePropertyChanged(() => TextoJustificativa); } }

        /// <summary>
        /// Fetched once with an empty filter object and kept across reloads, like
        /// ListaInconsistencia.
        /// </summary>
        public ObservableCollection<TB_USUARIO> ListaUsuarios { get; private set; }

        /// <summary>
        /// DesreservarItem puts this user on the PENDENTE event only when the user's code is
        /// greater than zero.
        /// </summary>
        private TB_USUARIO _usuarioSelecionado;
        public TB_USUARIO UsuarioSelecionado { get { return _usuarioSelecionado; } set { _usuarioSelecionado = value; RaisePropertyChanged(() => UsuarioSelecionado); } }

        /// <summary>
        /// Filled by ExibirDetalhesItemEmprestimo with true and by PreencherSISDOCIntegrationCmd.
        /// </summary>
        private ObservableCollection<DetalheDocumentoSISDOC_Result> _listaDetalheSISDOC;
        public ObservableCollection<DetalheDocumentoSISDOC_Result> ListaDetalheSISDOC { get { return _listaDetalheSISDOC; } set { _listaDetalheSISDOC = value; RaisePropertyChanged(() => ListaDetalheSISDOC); } }

        /// <summary>
        /// Documents picked to become new items. DocumentoSelecionado adds a document only when its
        /// code is not already in the list.
        /// </summary>
        private ObservableCollection<TB_DOCUMENTOS> _listaDocumento = new ObservableCollection<TB_DOCUMENTOS>();
        public ObservableCollection<TB_DOCUMENTOS> ListaDocumento { get { return _listaDocumento; } set { _listaDocumento = value; RaisePropertyChanged(() => ListaDocumento); } }

        /// <summary>
        /// Groups picked to become new items, kept free of duplicates by CO_SEQ_GRUPO in
        /// AgrupadorSelecionado.
        /// </summary>
        private ObservableCollection<TB_AGRUPADOR> _listaAgrupador = new ObservableCollection<TB_AGRUPADOR>();
        public ObservableCollection<TB_AGRUPADOR> ListaAgrupador { get { return _listaAgrupador; } set { _listaAgrupador = value; RaisePropertyChanged(() => ListaAgrupador); } }

        /// <summary>
        /// SISDOC rows added by ConsultarSISDOC. SalvarItensEmprestimo sends their codes as int
        /// legacy codes.
        /// </summary>
        private ObservableCollection<ItemEmprestimoVO> _listaConsultaSISDOC = new ObservableCollection<ItemEmprestimoVO>();
        public ObservableCollection<ItemEmprestimoVO> ListaConsultaSISDOC { get { return _listaConsultaSISDOC; } set { _listaConsultaSISDOC = value; RaisePropertyChanged(() => ListaConsultaSISDOC); } }

        /// <summary>
        /// Cleared only when ConsultarSISDOC accepts the typed record.
        /// </summary>
        private string _txtConsultaSISDOC;
        public string TxtConsultaSISDOC { get { return _txtConsultaSISDOC; } set { _txtConsultaSISDOC = value; RaisePropertyChanged(() => TxtConsultaSISDOC); } }

        /// <summary>
        /// Read through CapturarNumAgrupador by both VincularPasta and VincularCaixa.
        /// </summary>
        private string _txtCaixaVinculo;
        public string TxtCaixaVinculo { get { return _txtCaixaVinculo; } set { _txtCaixaVinculo = value; RaisePropertyChanged(() => TxtCaixaVinculo); } }

        /// <summary>
        /// SalvarDescricaoLocalizacao clears it after every attempt, whether the save worked or
        /// failed.
        /// </summary>
        private string _txtDescricaoLocalizacao;
        public string TxtDescricaoLocalizacao { get { return _txtDescricaoLocalizacao; } set { _txtDescricaoLocalizacao = value; RaisePropertyChanged(() => TxtDescricaoLocalizacao); } }

        /// <summary>
        /// Passed unchanged to CancelarEmprestimo, together with FileNameAnexoCancelamento.
        /// </summary>
        private string _justificativaCancelamento;
        public string JustificativaCancelamento { get { return _justificativaCancelamento; } set { _justificativaCancelamento = value; RaisePropertyChanged(() => JustificativaCancelamento); } }

        private string _fileNameAnexoCancelamento;
        public string FileNameAnexoCancelamento { get { return _fileNameAnexoCancelamento; } set { _fileNameAnexoCancelamento = value; RaisePropertyChanged(() => FileNameAnexoCancelamento); } }

        /// <summary>
        /// True while the document or group search was opened to add new items (not to link).
        /// </summary>
        public bool IsVinculoDocumentoAgrupador { get; set; }
        public bool IsVinculoPasta { get; set; }
        /// <summary>
        /// When true, SalvarItensEmprestimo adds the new items under a fresh item of the loan
        /// instead of under the selected item.
        /// </summary>
        public bool IsSolicitacaoEspecial { get; set; }
        /// <summary>
        /// Sends DocumentoSelecionado to the locate-by-entry link. It is set back to false after
        /// every link attempt.
        /// </summary>
        public bool IsLocalizarPelaEntradaSisdoc { get; set; }

        /// <summary>
        /// Set by the save commands; the view closes its window only when it is true.
        /// </summary>
        public bool SucessSave { get; set; }

        #endregion

        #region Loading

        /// <summary>
        /// Read from the logged-in user on every access, never cached, as a decimal.
        /// </summary>
        private static decimal CodUsuario
        {
            get { return UsuarioWPF.GetUser().CodUsuario; }
        }

        /// <summary>
        /// The relations loaded with the loan. ParaVO, ItemEntidade and BuscarItensEventos read
        /// items, their documents, groups, events and event types from this graph.
        /// </summary>
        private static readonly ObservableCollection<string> Includes = new ObservableCollection<string>
        {
            "TB_PRIORIDADE", "TA_STATUS_EMPRESTIMO", "VW_USUARIO", "VW_UNIDADE",
            "TB_EMPRESTIMO_ITEM", "TB_EMPRESTIMO_ITEM.TB_DOCUMENTOS", "TB_EMPRESTIMO_ITEM.TB_AGRUPADOR",
            "TB_EMPRESTIMO_ITEM.TB_EVENTO_ITEM", "TB_EMPRESTIMO_ITEM.TB_EVENTO_ITEM.TA_TIPO_EVENTO"
        };

        /// <summary>
        /// Makes the service calls first, then assigns the results on the UI thread. A code that is
        /// not a whole number makes long.Parse throw before anything is loaded.
        /// </summary>
        private string DetalharEmprestimo(string coEmprestimo)
        {
            var emprestimo = _emprestimoService.Load(new POCO.Pesquisa.Emprestimo { Codigo = long.Parse(coEmprestimo) }, Includes);
            var itens = new ObservableCollection<ItemEmprestimoVO>(emprestimo.TB_EMPRESTIMO_ITEM.Select(ParaVO));
            // The null checks mean only the first load fetches these lists; later reloads reuse
            // them.
            var inconsistencias = ListaInconsistencia ?? _emprestimoService.ListarInconsistencias();
            var usuarios = ListaUsuarios ?? _usuarioService.FiltrarUsuarios(new TB_USUARIO());

            // Invoke waits for the assignments, so the method returns only once the bound
            // properties hold the new loan.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                EmprestimoSelecionado = emprestimo;
                ItensEmprestimo = itens;
                EventosEmprestimo = new ObservableCollection<ItemEmprestimoVO>(itens);
                ListaInconsistencia = inconsistencias;
                ListaUsuarios = usuarios;
                // Both lists have private setters without notification, so the change notices are
                // raised here.
                RaisePropertyChanged(() => ListaInconsistencia);
                RaisePropertyChanged(() => ListaUsuarios);
            }));
            return coEmprestimo;
        }

        /// <summary>
        /// Needs a loaded loan, because it reuses EmprestimoSelecionado's code for the new load.
        /// </summary>
        private void Recarregar()
        {
            IsBusy = true;
            DetalharEmprestimoCmd.Execute(EmprestimoSelecionado.CO_SEQ_EMPRESTIMO.ToString());
        }

        /// <summary>
        /// An item row: its kind (ST_TIPO, "1" for SISDOC), the code of what was lent and its
        /// formatted number; the last event is shown beside it.
        /// </summary>
        private static ItemEmprestimoVO ParaVO(TB_EMPRESTIMO_ITEM item)
        {
            // Latest event by DT_EVENTO. OrderByDescending is stable, so among equal dates the one
            // first in the collection wins.
            var ultimo = item.TB_EVENTO_ITEM == null ? null : item.TB_EVENTO_ITEM.OrderByDescending(e => e.DT_EVENTO).FirstOrDefault();
            // Takes the first code that is set, in the order document, group, SISDOC. For example,
            // CO_DOCUMENTO null, CO_GRUPO 7 and CO_SISDOC 12 give 7.
            long? codigo = item.CO_DOCUMENTO ?? item.CO_GRUPO ?? item.CO_SISDOC;
            // Uses the document's or the group's formatted number when loaded. Otherwise it uses
            // the code as text, which is an empty string when all three codes are null.
            string numero = item.TB_DOCUMENTOS != null ? item.TB_DOCUMENTOS.NUMERO_FORMATADO
                : item.TB_AGRUPADOR != null ? item.TB_AGRUPADOR.NUMERO_FORMATADO
                : codigo.ToString();
            // DocumentoVinculado is filled only when the item has both a SISDOC code and a loaded
            // document. HasFilho is true only for items with at least one event.
            return new ItemEmprestimoVO
            {
                CodigoItemEmprestimo = item.CO_SEQ_EMPRESTIMO_ITEM,
                Codigo = codigo,
                TipoItem = item.ST_TIPO,
                NumeroFormatado = numero,
                DocumentoVinculado = item.CO_SISDOC.HasValue && item.TB_DOCUMENTOS != null ? item.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO.ToString() : null,
                DataEvento = ultimo != null ? ultimo.DT_EVENTO : (DateTime?)null,
                DescricaoEvento = ultimo != null && ultimo.TA_TIPO_EVENTO != null ? ultimo.TA_TIPO_EVENTO.DS_EVENTO : null,
                HasFilho = item.TB_EVENTO_ITEM != null && item.TB_EVENTO_ITEM.Count > 0
            };
        }

        /// <summary>
        /// First throws when no loaded item matches, for example for a row left over from an
        /// earlier load.
        /// </summary>
        private TB_EMPRESTIMO_ITEM ItemEntidade(ItemEmprestimoVO vo)
        {
            return EmprestimoSelecionado.TB_EMPRESTIMO_ITEM.First(i => i.CO_SEQ_EMPRESTIMO_ITEM == vo.CodigoItemEmprestimo);
        }

        /// <summary>
        /// Uses the selected row, so ItemEmprestimoSelecionado must be set first.
        /// </summary>
        private TB_EMPRESTIMO_ITEM ItemSelecionado()
        {
            return ItemEntidade(ItemEmprestimoSelecionado);
        }

        /// <summary>
        /// Inserts the item's events below its row (parameter: the row, its index).
        /// </summary>
        private void BuscarItensEventos(object parametro)
        {
            // The parameter is an object array: the row first, then its index in
            // EventosEmprestimo.
            var args = (object[])parametro;
            var vo = (ItemEmprestimoVO)args[0];
            int indice = (int)args[1];
            // Events are inserted newest first. Each insert pre-increments the index, so a row at
            // 3 with events A (newest) and B gets A at 4 and B at 5.
            foreach (var evento in ItemEntidade(vo).TB_EVENTO_ITEM.OrderByDescending(e => e.DT_EVENTO))
            {
                // An event row copies its item's code and number. It shows the event type's text,
                // or the event code as text when the type is not loaded.
                EventosEmprestimo.Insert(++indice, new ItemEmprestimoVO
                {
                    CodigoItemEmprestimo = vo.CodigoItemEmprestimo,
                    NumeroFormatado = vo.NumeroFormatado,
                    DataEvento = evento.DT_EVENTO,
                    DescricaoEvento = evento.TA_TIPO_EVENTO != null ? evento.TA_TIPO_EVENTO.DS_EVENTO : evento.CO_EVENTO.ToString()
                });
            }
        }

        /// <summary>
        /// Removes the event rows that BuscarItensEventos put below the item's row.
        /// </summary>
        private void RemoverItensEventos(object parametro)
        {
            // Only the row is read from the parameter; its index is not needed.
            var vo = (ItemEmprestimoVO)((object[])parametro)[0];
            // Removes rows that share the item code, are not marked HasFilho and are not the row
            // itself. ToList takes a copy first, since removing while enumerating the collection
            // would throw.
            foreach (var evento in EventosEmprestimo.Where(e => e.CodigoItemEmprestimo == vo.CodigoItemEmprestimo && !e.HasFilho && !ReferenceEquals(e, vo)).ToList())
                EventosEmprestimo.Remove(evento);
        }

        #endregion

        #region Actions

        /// <summary>
        /// On success it sets SucessSave, publishes the message and reloads. Mensagem and
        /// Recarregar sit inside the try, so their failures also end in the catch. On failure
        /// nothing is reloaded.
        /// </summary>
        private void Executar(Action acao, string mensagemSucesso)
        {
            try
            {
                acao();
                SucessSave = true;
                Mensagem(mensagemSucesso, TipoInformacao.SUCESSO);
                Recarregar();
            }
            catch (Exception ex)
            {
                SucessSave = false;
                Mensagem(ex.Message, TipoInformacao.ERRO);
            }
        }

        /// <summary>
        /// An event for the selected row's item, with the logged-in user's code, local time and the
        /// enum's byte value.
        /// </summary>
        private TB_EVENTO_ITEM NovoEvento(EventoItemEmprestimo evento)
        {
            return new TB_EVENTO_ITEM
            {
                CO_EMPRESTIMO_ITEM = ItemEmprestimoSelecionado.CodigoItemEmprestimo,
                CO_EVENTO = (byte)evento,
                CO_USUARIO = CodUsuario,
                DT_EVENTO = DateTime.Now
            };
        }

        /// <summary>
        /// true: the SISDOC record's fields (window of the view); false: where the lent item lies.
        /// </summary>
        private void ExibirDetalhesItemEmprestimo(object sisdoc)
        {
            // The parameter must be a boxed bool, or the unboxing throws.
            if ((bool)sisdoc)
            {
                ListaDetalheSISDOC = _emprestimoService.DetalheDocumentoSISDOC((int?)ItemEmprestimoSelecionado.Codigo);
                return;
            }
            // Shows only the first detail row the service returns, or a warning when it returns
            // none.
            var detalhe = _emprestimoService.FilterDetalharEmprestimoItem(ItemEmprestimoSelecionado.CodigoItemEmprestimo, EmprestimoSelecionado.CO_SEQ_EMPRESTIMO).FirstOrDefault();
            if (detalhe == null)
            {
                Mensagem("Não há detalhes para o item.", TipoInformacao.AVISO);
                return;
            }
            // The location line falls back to DS_POSICAO when DS_LOCALIZACAO is null.
            Mensagem(string.Format("Produto: {0}\nTipo de documento: {1}\n{2}: {3}\nLocalização: {4}\nÚltimo endereçamento: {5}",
                detalhe.DS_PRODUTO, detalhe.DS_TIPO_DOCUMENTO, detalhe.DS_NOME_CAMPO_PRINCIPAL, detalhe.DS_VALOR_CAMPO_PRINCIPAL,
                detalhe.DS_LOCALIZACAO ?? detalhe.DS_POSICAO, detalhe.DS_ULTIMO_ENDERECAMENTO), TipoInformacao.AVISO);
        }

        /// <summary>
        /// Finishes the whole loan; with a reason chosen in the window, as finished with an
        /// inconsistency.
        /// </summary>
        private void FinalizarEmprestimo(object coEmprestimo)
        {
            // The parameter's text must parse as an int, or the parse throws before Executar can
            // catch anything.
            int codigo = int.Parse(coEmprestimo.ToString());
            if (InconsistenciaSelecionada != null && InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO > 0)
                Executar(() => _emprestimoService.FinalizarEmprestimoComInconsistencia(codigo, CodUsuario, InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO, TextoJustificativa), "Empréstimo finalizado.");
            else
                Executar(() => _emprestimoService.FinalizarEmprestimo(codigo, CodUsuario), "Empréstimo finalizado.");
        }

        /// <summary>
        /// Records a FINALIZADO_INCONSISTENCIA event for the selected item. It carries the chosen
        /// reason's code and description and the justification text.
        /// </summary>
        private void FinalizarItemInconsistencia(object parametro)
        {
            TB_EVENTO_ITEM evento = NovoEvento(EventoItemEmprestimo.FINALIZADO_INCONSISTENCIA);
            evento.CO_INCONSISTENCIA_LOCALIZACAO = InconsistenciaSelecionada.CO_SEQ_INCONSISTENCIA_LOCALIZACAO;
            evento.DS_INCONSISTENCIA = InconsistenciaSelecionada.DS_INCONSISTENCIA_LOCALIZACAO;
            evento.DS_OBSERVACAO = TextoJustificativa;
            Executar(() => _emprestimoService.SaveItemEvent(evento), "Item finalizado.");
        }

        /// <summary>
        /// Cancels the loaded loan with the current user, the reason text and the attachment file
        /// name.
        /// </summary>
        private void CancelarEmprestimo(object parametro)
        {
            Executar(() => _emprestimoService.CancelarEmprestimo(EmprestimoSelecionado.CO_SEQ_EMPRESTIMO, CodUsuario, JustificativaCancelamento, FileNameAnexoCancelamento), "Empréstimo cancelado.");
        }

        /// <summary>
        /// The item goes back to pending, reserved to the user picked in the window.
        /// </summary>
        private void DesreservarItem(object parametro)
        {
            // The PENDENTE event starts with the logged-in user as its user.
            TB_EVENTO_ITEM evento = NovoEvento(EventoItemEmprestimo.PENDENTE);
            if (UsuarioSelecionado != null && UsuarioSelecionado.CO_SEQ_USUARIO > 0)
                evento.CO_USUARIO = UsuarioSelecionado.CO_SEQ_USUARIO;
            // The false flag is passed to the service unchanged.
            Executar(() => _emprestimoService.DesreservarItem(evento, false), "Item desreservado.");
        }

        /// <summary>
        /// Links the SISDOC item to the folder typed in the window.
        /// </summary>
        private void VincularPasta(object parametro)
        {
            // The folder code is written onto the loaded entity before the call. On failure no
            // reload happens, so the entity keeps that value until the next load.
            TB_EMPRESTIMO_ITEM item = ItemSelecionado();
            item.CO_GRUPO = (int)ConsultaAgrupadorViewModel.CapturarNumAgrupador(TxtCaixaVinculo);
            Executar(() => _emprestimoService.VincularLegadoPasta(item), "Pasta vinculada.");
        }

        /// <summary>
        /// Puts the item in the box typed in the window and sends it again.
        /// </summary>
        private void VincularCaixa(object parametro)
        {
            // Sends a REENVIADO_BUSCA event together with the row's formatted number, the box code
            // parsed from TxtCaixaVinculo and the loan code.
            Executar(() => _emprestimoService.VincularCaixaItem(NovoEvento(EventoItemEmprestimo.REENVIADO_BUSCA), ItemEmprestimoSelecionado.NumeroFormatado,
                (int)ConsultaAgrupadorViewModel.CapturarNumAgrupador(TxtCaixaVinculo), EmprestimoSelecionado.CO_SEQ_EMPRESTIMO), "Caixa vinculada.");
        }

        /// <summary>
        /// Adds the documents, groups and SISDOC records picked in the window, under the selected
        /// item or, for a special request, to the loan itself.
        /// </summary>
        private void SalvarItensEmprestimo(object parametro)
        {
            // A special request gets a new item holding only the loan code. Otherwise the selected
            // item's entity is used.
            TB_EMPRESTIMO_ITEM item = IsSolicitacaoEspecial
                ? new TB_EMPRESTIMO_ITEM { CO_EMPRESTIMO = EmprestimoSelecionado.CO_SEQ_EMPRESTIMO }
                : ItemSelecionado();
            // A row without a code is sent as 0, and each long code is cast to int.
            var legados = new ObservableCollection<int>(ListaConsultaSISDOC.Select(s => (int)s.Codigo.GetValueOrDefault()));
            // The three pick lists go to the service as they stand.
            Executar(() => _emprestimoService.AdicionarItensEmprestimo(item, ListaDocumento, ListaAgrupador, legados, IsSolicitacaoEspecial), "Itens salvos no empréstimo.");
        }

        private void SalvarDescricaoLocalizacao(object parametro)
        {
            // Executar catches any failure, so the next line clears the text even when the save
            // fails.
            Executar(() => _emprestimoService.SaveDescricaoLocalizacao(ItemEmprestimoSelecionado.CodigoItemEmprestimo, CodUsuario, TxtDescricaoLocalizacao), "Descrição de localização salva.");
            TxtDescricaoLocalizacao = string.Empty;
        }

        private void RevalidarEnderecamento(object vo)
        {
            // Makes the parameter row the selection first, so that ItemSelecionado finds its
            // entity.
            ItemEmprestimoSelecionado = (ItemEmprestimoVO)vo;
            bool valido = _emprestimoService.RevalidarEnderecamento(ItemSelecionado(), CodUsuario);
            Mensagem(valido ? "Endereçamento revalidado." : "O endereçamento do item não foi validado.", valido ? TipoInformacao.SUCESSO : TipoInformacao.AVISO);
            // Reloads only when the service confirms the addressing. The warning path leaves the
            // screen as it is.
            if (valido)
                Recarregar();
        }

        /// <summary>
        /// Adds the SISDOC record typed in the window to the new items when it is available; the
        /// text is cleared on success, which closes the window.
        /// </summary>
        private void ConsultarSISDOC(object parametro)
        {
            // A code of zero or less, or one the service reports unavailable, is rejected with a
            // warning and the typed text is kept.
            long codigo = ConsultaAgrupadorViewModel.CapturarNumAgrupador(TxtConsultaSISDOC);
            if (codigo <= 0 || !_emprestimoService.DisponibilidadeLegado(codigo))
            {
                Mensagem("SISDOC não encontrado ou indisponível para empréstimo.", TipoInformacao.AVISO);
                return;
            }
            // Adds the record only when its code is not already listed. Its TipoItem is the SISDOC
            // enum's byte value as text.
            if (!ListaConsultaSISDOC.Any(s => s.Codigo == codigo))
                ListaConsultaSISDOC.Add(new ItemEmprestimoVO { Codigo = codigo, TipoItem = ((byte)TipoItemEmprestimo.SISDOC).ToString(), NumeroFormatado = codigo.ToString() });
            TxtConsultaSISDOC = string.Empty;
        }

        private void ImprimirDoc(object codigo)
        {
            // The parameter is converted to a long document code, and the loaded document is sent
            // to printing.
            var documento = _documentoService.LoadById(Convert.ToInt64(codigo));
            Impressao.ImprimirEtiquetaDocumento(documento, 1, 1);
        }

        private void Mensagem(string texto, TipoInformacao tipo)
        {
            // Every message of this screen goes out as a MessageEvent with an OK button and the
            // given kind.
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(texto, TipoBotao.OK, tipo));
        }

        #endregion

        #region Searches

        /// <summary>
        /// The document and group searches of this screen carry its Guid; their choices come back
        /// here.
        /// </summary>
        public void RegisterEvents()
        {
            // The Guid is set again by the view and by the shell; the filters read the current
            // Guid, so one subscription is enough.
            if (_eventosRegistrados)
                return;
            // The flag is set before subscribing, so a second call returns at once.
            _eventosRegistrados = true;
            // The filter reads this.Guid on each publish. With keepSubscriberReferenceAlive false,
            // Prism holds only a weak reference, and PublisherThread runs the handler on the
            // publishing thread.
            _eventAggregator.GetEvent<DocumentSelecionadoEvent>().Subscribe(DocumentoSelecionado, ThreadOption.PublisherThread, false, e => e.GUID == this.Guid);
            _eventAggregator.GetEvent<AgrupadorSelecionadoEvent>().Subscribe(AgrupadorSelecionado, ThreadOption.PublisherThread, false, e => e.GUID == this.Guid);
        }

        /// <summary>
        /// A document picked to add as a new item, or to link the selected SISDOC item (found by its
        /// entry when IsLocalizarPelaEntradaSisdoc).
        /// </summary>
        private void DocumentoSelecionado(DocumentSelecionadoArgs args)
        {
            // A selection that is not a TB_DOCUMENTOS returns here, before DocConsultadoCmd runs.
            var documento = args.Document as TB_DOCUMENTOS;
            if (documento == null)
                return;

            // Add mode: the document joins the pick list unless its code is already there.
            if (IsVinculoDocumentoAgrupador)
            {
                if (!ListaDocumento.Any(d => d.CO_SEQ_DOCUMENTO == documento.CO_SEQ_DOCUMENTO))
                    ListaDocumento.Add(documento);
            }
            else
            {
                // The link mode writes the document code onto the selected item's loaded entity
                // before calling the service.
                TB_EMPRESTIMO_ITEM item = ItemSelecionado();
                item.CO_DOCUMENTO = documento.CO_SEQ_DOCUMENTO;
                if (IsLocalizarPelaEntradaSisdoc)
                    Executar(() => _emprestimoService.VincularLegadoItemLocalizarPelaEntrada(item), "SISDOC localizado pela entrada.");
                else
                    Executar(() => _emprestimoService.VincularLegadoItem(item), "SISDOC vinculado ao documento.");
                // Cleared after either link call, so the next pick links normally unless the view
                // sets the flag again.
                IsLocalizarPelaEntradaSisdoc = false;
            }

            // Runs in both modes so the view can close its search.
            if (DocConsultadoCmd != null)
                DocConsultadoCmd.Execute(null);
        }

        private void AgrupadorSelecionado(AgrupadorSelecionadoArgs args)
        {
            // A null or non-group selection is skipped, but AgrupadorConsultadoCmd still runs
            // afterwards.
            var agrupador = args.Agrupador as TB_AGRUPADOR;
            if (agrupador != null && !ListaAgrupador.Any(a => a.CO_SEQ_GRUPO == agrupador.CO_SEQ_GRUPO))
                ListaAgrupador.Add(agrupador);

            if (AgrupadorConsultadoCmd != null)
                AgrupadorConsultadoCmd.Execute(null);
        }

        #endregion

        /// <summary>
        /// A null parameter is ignored. Any other value is passed as text to the load, which parses
        /// it as a long.
        /// </summary>
        public void DefineTab(object parameter)
        {
            if (parameter == null)
                return;
            IsBusy = true;
            DetalharEmprestimoCmd.Execute(parameter.ToString());
        }

        /// <summary>
        /// Only the "Emprestimo" key is read; a null dictionary or a missing key does nothing.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
            object emprestimo;
            if (parameters != null && parameters.TryGetValue("Emprestimo", out emprestimo))
                DefineTab(emprestimo);
        }
    }
}
