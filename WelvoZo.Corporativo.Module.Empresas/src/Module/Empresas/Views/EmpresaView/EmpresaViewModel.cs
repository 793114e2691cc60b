/*
 * Backs the company form: the company being edited (Current, with its address), its phones, and the
 * save through the company service. The view hands in LimparEndereco, which resets the address
 * control and Current together; DefineTab receives the company code from the search screen.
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
using WelvoZo.Corporativo.Infrastructure.Util;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Module.Empresas.Views.EmpresaView
{
    /// <summary>
    /// NonShared gives each import of EmpresaViewModel a new instance, so the company, phones and
    /// typed fields of one form are never shared with another.
    /// </summary>
    [Export(typeof(EmpresaViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class EmpresaViewModel : CLViewModelBase, ITabDefinition
    {
        #region Atributos

        private readonly IEmpresaService _empresaService;
        private readonly IRegionManager _regionManager;
        private readonly IEventAggregator _eventAggregator;

        private TB_EMPRESA _current;
        /// <summary>
        /// Starts empty so AdicionarTelefone, DeletarTelefone and Salvar can use the grid before
        /// any company has been loaded.
        /// </summary>
        private ObservableCollection<TB_TELEFONES> _telefones = new ObservableCollection<TB_TELEFONES>();
        /// <summary>
        /// Starts empty, and the Rl_Empresa_Fones setter turns null into an empty list, so this
        /// field is never null.
        /// </summary>
        private List<RL_EMPRESA_FONES> _rlEmpresaFones = new List<RL_EMPRESA_FONES>();
        private string _tipoTelefone;
        private string _numeroTelefone;

        #endregion

        #region Propriedades

        public TB_EMPRESA Current
        {
            get { return _current; }
            set { _current = value; RaisePropertyChanged(() => Current); }
        }

        public ObservableCollection<TB_TELEFONES> Telefones
        {
            get { return _telefones; }
            set { _telefones = value; RaisePropertyChanged(() => Telefones); }
        }

        /// <summary>
        /// The phone links of the company's address; setting them shows their phones in the grid.
        /// </summary>
        public List<RL_EMPRESA_FONES> Rl_Empresa_Fones
        {
            get { return _rlEmpresaFones; }
            set
            {
                _rlEmpresaFones = value ?? new List<RL_EMPRESA_FONES>();
                // Links without a TB_TELEFONES are skipped: three links with one lacking a phone
                // put two rows in the grid. Telefones is replaced through its setter, so the grid
                // rebinds to the new collection.
                Telefones = new ObservableCollection<TB_TELEFONES>(_rlEmpresaFones.Where(f => f.TB_TELEFONES != null).Select(f => f.TB_TELEFONES));
            }
        }

        /// <summary>
        /// Code of the chosen phone type (C, M or F), from the phone combo.
        /// </summary>
        public string TipoTelefone
        {
            get { return _tipoTelefone; }
            set { _tipoTelefone = value; RaisePropertyChanged(() => TipoTelefone); }
        }

        public string NumeroTelefone
        {
            get { return _numeroTelefone; }
            set { _numeroTelefone = value; RaisePropertyChanged(() => NumeroTelefone); }
        }

        #endregion

        #region Commands

        public ICommand SalvarEmpresaCmd { get; set; }
        public ICommand AdicionarTelefoneCmd { get; set; }
        public ICommand DeletarCmd { get; set; }
        public ICommand LimparCmd { get; set; }

        /// <summary>
        /// Set by the view: clears the address control and gives Current a fresh company.
        /// </summary>
        public ICommand LimparEndereco { get; set; }

        #endregion

        #region Construtor

        [ImportingConstructor]
        public EmpresaViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _empresaService = empresaService;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            // The view reads Current.TB_ENDERECO in its constructor, so both exist from the start.
            Current = new TB_EMPRESA() { TB_ENDERECO = new TB_ENDERECO() { TA_CIDADE = new TA_CIDADE(), RL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>() } };

            SalvarEmpresaCmd = new DelegateCommand(Salvar);
            AdicionarTelefoneCmd = new DelegateCommand<object>(AdicionarTelefone);
            DeletarCmd = new DelegateCommand<string>(DeletarTelefone);
            LimparCmd = new DelegateCommand(Limpar);
        }

        #endregion

        #region Métodos

        private void Salvar()
        {
            // A zero sequence code marks a company that has not been stored yet; it is read before
            // the save overwrites the code, so the date branch and the success message agree.
            bool nova = Current.CO_SEQ_EMPRESA == 0;

            // The CNPJ, and the CEP below, go through LimparCampos.Limpar before saving, just as
            // ConsultaViewModel cleans the CNPJ filter before searching.
            Current.NU_CNPJ = LimparCampos.Limpar(Current.NU_CNPJ);
            if (Current.TB_ENDERECO != null)
            {
                Current.TB_ENDERECO.DS_CEP = LimparCampos.Limpar(Current.TB_ENDERECO.DS_CEP);
                // Only a positive address code is copied; a new address with code 0 leaves
                // CO_ENDERECO unchanged.
                if (Current.TB_ENDERECO.CO_SEQ_ENDERECO > 0)
                    Current.CO_ENDERECO = Current.TB_ENDERECO.CO_SEQ_ENDERECO;

                // The phone links are rebuilt from the grid, so removed phones are left out.
                Current.TB_ENDERECO.RL_EMPRESA_FONES = Telefones.Select(t => new RL_EMPRESA_FONES() { TB_TELEFONES = t, TB_ENDERECO = Current.TB_ENDERECO }).ToList();
            }

            // The logged-in user's code is written on every save, whether the company is new or
            // edited.
            Current.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
            if (nova)
            {
                // Only new companies get DT_CADASTRO and ST_ATIVO; an edit sets just DT_ALTERACAO
                // and keeps the loaded values of the other two.
                Current.DT_CADASTRO = DateTime.Now;
                Current.ST_ATIVO = true;
            }
            else
            {
                Current.DT_ALTERACAO = DateTime.Now;
            }

            try
            {
                // The service returns the stored code. After a first save of a new company,
                // pressing save again on the same form finds a non-zero code and takes the edit
                // branch.
                Current.CO_SEQ_EMPRESA = _empresaService.SalvarEmpresaWithHistory(Current, UsuarioWPF.GetUser().CodUsuario);
            }
            catch (Exception ex)
            {
                // The error is published and the method returns before the success message. The
                // cleaning, dates and user already written to Current stay in place.
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(ex.Message, TipoBotao.OK, TipoInformacao.Erro));
                return;
            }

            // Raised so that bindings read Current again, including the code just assigned by the
            // service.
            RaisePropertyChanged(() => Current);
            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(string.Format("Empresa {0} com sucesso!", nova ? "cadastrada" : "alterada"), TipoBotao.OK, TipoInformacao.SUCESSO));
        }

        private void AdicionarTelefone(object obj)
        {
            // The number is cleaned once, so the duplicate check and the added phone both use the
            // cleaned form.
            string numero = LimparCampos.Limpar(NumeroTelefone);

            if (Telefones.Any(t => t.NU_TELEFONE == numero))
            {
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Nº de telefone já inserido!", TipoBotao.OK, TipoInformacao.Erro));
                return;
            }

            Telefones.Add(new TB_TELEFONES() { NU_TELEFONE = numero, ST_TIPO = TipoTelefone });
            // Only the number is cleared; the selected phone type stays for the next phone.
            NumeroTelefone = string.Empty;
        }

        /// <summary>
        /// Removes the phone whose number is given (the grid's delete button carries NU_TELEFONE).
        /// </summary>
        private void DeletarTelefone(string numero)
        {
            // Removes only the first phone with that number; a number that is not in the grid
            // changes nothing.
            var telefone = Telefones.FirstOrDefault(t => t.NU_TELEFONE == numero);
            if (telefone != null)
                Telefones.Remove(telefone);
        }

        private void Limpar()
        {
            TipoTelefone = null;
            NumeroTelefone = string.Empty;
            // If the view never set LimparEndereco, only the phone fields and the grid are
            // cleared, and Current stays as it is.
            if (LimparEndereco != null)
                LimparEndereco.Execute(null);
            // The grid gets a new empty collection. Rl_Empresa_Fones is left as it was, and Salvar
            // rebuilds the links from Telefones anyway.
            Telefones = new ObservableCollection<TB_TELEFONES>();
        }

        #endregion

        #region ITabDefinition

        /// <summary>
        /// Receives the company code chosen on the search screen; no code opens a blank form.
        /// </summary>
        public void DefineTab(object parameter)
        {
            short coEmpresa;
            // Null, non-numeric, out-of-range and non-positive codes return early: "0" or "40000"
            // leaves the blank company built by the constructor.
            if (parameter == null || !short.TryParse(parameter.ToString(), out coEmpresa) || coEmpresa <= 0)
                return;

            var empresa = _empresaService.CapturarEmpresa(coEmpresa);
            // An unknown code leaves the form exactly as it was.
            if (empresa == null)
                return;

            // A loaded company without an address gets an empty one with the same shape the
            // constructor builds, so code reading Current.TB_ENDERECO still works.
            if (empresa.TB_ENDERECO == null)
                empresa.TB_ENDERECO = new TB_ENDERECO() { TA_CIDADE = new TA_CIDADE(), RL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>() };

            Current = empresa;
            // Current is set before the phone links. The links are copied with ToList, and the
            // Rl_Empresa_Fones setter fills the grid from that copy.
            Rl_Empresa_Fones = empresa.TB_ENDERECO.RL_EMPRESA_FONES == null ? null : empresa.TB_ENDERECO.RL_EMPRESA_FONES.ToList();
        }

        public void DefineTab(IDictionary<string, object> parameters)
        {
        }

        #endregion
    }
}
