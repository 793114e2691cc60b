/*
 * Backs the metadata-type editor: Current is loaded by code (CapturarMetadata) when the tab is
 * opened for editing, or is a new TA_TIPO_METADATA; Salvar sends it to SalvarMetadata, which
 * returns nothing, so a new type gives way to a fresh form instead of being inserted again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using WelvoZo.Util.Enums;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;

namespace WelvoZo.Corporativo.Module.Configuracao.Views.MetadataView
{
    [Export(typeof(CadastroViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CadastroViewModel : CLViewModelBase, ITabDefinition
    {
        private readonly IProdutoService _produtoService;
        private readonly IEventAggregator _eventAggregator;
        private TA_TIPO_METADATA _current;

        [ImportingConstructor]
        public CadastroViewModel(IProdutoService produtoService, IEventAggregator eventAggregator)
        {
            _produtoService = produtoService;
            _eventAggregator = eventAggregator;

            Tipos = EnumHelper<TipoMetadata>.ToDictionary();
            // The person-table columns a metadata type may be filled from; empty means none.
            CamposTbPessoa = new string[] { string.Empty, "NO_NOME", "NU_CPF", "DT_NASCIMENTO", "DT_OBITO", "NO_ENDERECO",
                "NO_BAIRRO", "NO_CIDADE", "NU_CEP", "TP_UF", "NO_EMAIL", "DT_INCLUSAO", "DT_ULTIMA_ALTERACAO",
                "NU_FONE_CASA", "NU_FONE_TRABALHO", "NU_FONE_CELULAR", "ST_FUNCIONARIO_CAIXA", "NU_MATRICULA_CAIXA" };

            // Novo runs last in the constructor so Current is set before any binding, DefineTab or
            // Salvar reads it; Salvar reads Current.DS_DESCRICAO without a null check.
            SalvarCmd = new DelegateCommand(Salvar);
            NovoCmd = new DelegateCommand(Novo);
            Novo();
        }

        public TA_TIPO_METADATA Current
        {
            get { return _current; }
            set { _current = value; RaisePropertyChanged(() => Current); }
        }

        public Dictionary<byte, string> Tipos { get; private set; }

        public string[] CamposTbPessoa { get; private set; }

        public ICommand SalvarCmd { get; set; }
        public ICommand NovoCmd { get; set; }

        private void Novo()
        {
            // A new type starts with TP_CAMPO set to TEXTOVARIAVEL.
            Current = new TA_TIPO_METADATA() { TP_CAMPO = (byte)TipoMetadata.TEXTOVARIAVEL };
        }

        private void Salvar()
        {
            // A blank or whitespace-only description such as "  " shows a warning and saves
            // nothing.
            if (string.IsNullOrWhiteSpace(Current.DS_DESCRICAO))
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Informe a descrição do metadado!", TipoBotao.OK, TipoInformacao.AVISO));
                return;
            }
            // The empty first entry of CamposTbPessoa is stored as null. IsNullOrEmpty lets a
            // whitespace value through unchanged.
            if (string.IsNullOrEmpty(Current.DS_CAMPO_TBPESSOA))
                Current.DS_CAMPO_TBPESSOA = null;

            // Read before the service call, so the success message and the reset use the code
            // Current had when the save began.
            bool novo = Current.CO_SEQ_METADATA == 0;
            try
            {
                _produtoService.SalvarMetadata(Current);
            }
            catch (Exception ex)
            {
                // On failure only the message is shown; Current keeps the user's edits so the save
                // can be retried.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.ERRO));
                return;
            }
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(string.Format("Metadado {0} com sucesso!", novo ? "cadastrado" : "alterado"), TipoBotao.OK, TipoInformacao.SUCESSO));
            // An edited type stays on screen after saving; only a new one is replaced by a blank
            // form.
            if (novo)
                Novo();
        }

        #region ITabDefinition

        /// <summary>
        /// Receives the code of the metadata type chosen on MetadataView.
        /// </summary>
        public void DefineTab(object parameter)
        {
            short codigo;
            // The code is parsed from the parameter's text, so 12 and "12" both give 12. Null,
            // "abc" or 40000 (above 32767) leave Current unchanged.
            if (parameter != null && short.TryParse(parameter.ToString(), out codigo))
            {
                var metadata = _produtoService.CapturarMetadata(codigo);
                // If no type is found, the form set up by the constructor stays.
                if (metadata != null)
                    Current = metadata;
            }
        }

        /// <summary>
        /// This overload ignores its parameters; only the single-object overload loads a type.
        /// </summary>
        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
