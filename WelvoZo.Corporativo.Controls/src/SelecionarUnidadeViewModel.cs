/*
 * Holds the state behind the unit selector and talks to the company service. The company list
 * comes from UnidadeNameCache once that cache is complete, or from the service otherwise. Setting
 * CoEmpresa (directly or through Empresa) loads that company's unit names into Nomes and clears
 * the chosen name. Setting NomeUnidadeEscolhida looks the unit up within _coEmpresa.
 * PreencherUnidade(short) goes the other way, loading by code and filling the company and the
 * display name.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using WelvoZo.Corporativo.Infrastructure.Base;
using System.Windows.Input;
using WelvoZo.Corporativo.Infrastructure.Command;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.Controls.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using Microsoft.Practices.ServiceLocation;

namespace WelvoZo.Corporativo.Controls
{
    [Export(typeof(SelecionarUnidadeViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SelecionarUnidadeViewModel : CLViewModelBase
    {
        #region Instancias

        IEmpresaService _empresaService;
        IEventAggregator _eventAggregator;
        IRegionManager _regionManager;
        private List<String> _nomes;
        TB_TIPO_UNIDADE _tipoUnidade;
        private string _nomeUnidadeEscolhida;
        private POCO.TB_EMPRESA _empresaEscolhida;
        private POCO.TB_UNIDADE _unidadeEscolhida;
        internal IEventAggregator EventAggregator { get { return _eventAggregator; } }
        internal bool CamposObrigatorio
        {
            get { return _dadosObrigatorio; }
            set { _dadosObrigatorio = value; }
        }

        /// <summary>
        /// The company code that Nomes was loaded for; both unit lookups search within it.
        /// </summary>
        bool _dadosObrigatorio;
        short _coEmpresa;
        private TB_EMPRESA empresa;

        private ObservableCollection<POCO.TB_EMPRESA> _listEmpresas;

        private ObservableCollection<POCO.TB_TIPO_UNIDADE> _listTiposUnidades;
        private bool isExpanded;
        private bool _unidadeConfirmada;
        public string NomeUnidadeEscolhida
        {
            get { return _nomeUnidadeEscolhida; }
            set
            {
                _nomeUnidadeEscolhida = value;
                // Every assignment starts a lookup, including the empty string that CarregarNomes
                // sets.
                this.PreencherUnidade();
            }
        }

        public List<String> Nomes
        {
            get { return _nomes; }
        }

        public short CoEmpresa
        {
            get { return _coEmpresa; }
            set
            {
                _coEmpresa = value;
                CarregarNomes();
                this.RaisePropertyChanged(() => CoEmpresa);
            }
        }

        public TB_EMPRESA Empresa
        {
            get { return empresa; }
            set 
            {
                // A company with code 0 is ignored and the old value is kept; null is accepted. A
                // company with a different code changes CoEmpresa, which reloads the names and
                // clears the chosen name.
                if (value != null && value.CO_SEQ_EMPRESA == 0)
                    return;

                empresa = value;
                if (empresa != null && empresa.CO_SEQ_EMPRESA != this.CoEmpresa)
                {
                    this.CoEmpresa = empresa.CO_SEQ_EMPRESA;
                }
                this.RaisePropertyChanged(() => Empresa); 
            }
        }

        public TB_UNIDADE UnidadeEscolhida
        {
            get { return _unidadeEscolhida; }
            set 
            {
                _unidadeEscolhida = value;
                this.RaisePropertyChanged(() => UnidadeEscolhida); 
            }
        }

        public TB_EMPRESA EmpresaEscolhida
        {
            get { return _empresaEscolhida; }
            set { _empresaEscolhida = value;
            this.RaisePropertyChanged(() => EmpresaEscolhida);
            }
        }

        public ObservableCollection<POCO.TB_EMPRESA> ListEmpresas
        {
            get { return _listEmpresas; }
            set
            {
                _listEmpresas = value;
                this.RaisePropertyChanged(() => ListEmpresas);
            }
        }

        public ObservableCollection<POCO.TB_TIPO_UNIDADE> ListTiposUnidades
        {
            get { return _listTiposUnidades; }
            set
            {
                _listTiposUnidades = value;
                this.RaisePropertyChanged(() => ListTiposUnidades);
            }
        }

        /// <summary>
        /// No change notification. The control reads this value in txtUnidade_SelecionarTextoEvent.
        /// </summary>
        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; }
        }

        public bool UnidadeConfirmada
        {
            get 
            { 
                return _unidadeConfirmada; 
            }
            set
            { 
                _unidadeConfirmada = value;
                this.RaisePropertyChanged(() => UnidadeConfirmada);
            }
        }

        #endregion    

        #region Construtores
        [ImportingConstructor]
        public SelecionarUnidadeViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _empresaService = empresaService;
            _eventAggregator = eventAggregator;
            _regionManager = regionManager;

            CanEditCommand = new RelayCommand(this.Salvar, this.CanSaveExecute);
            CarregarCombos();
        }

        private void CarregarCombos()
        {
            // Fills the field directly, without a change notification, because this runs in the
            // constructor before anything reads the list. The service call uses empty filters.
            if (UnidadeNameCache.CacheCompleto)
                this._listEmpresas = new ObservableCollection<TB_EMPRESA>(UnidadeNameCache.ListEmpresa);
            else
                this._listEmpresas = _empresaService.FiltrarEmpresa("", "", "");
        }

        internal void CarregarNomes()
        {
            // Clears the name before the list is replaced. The lookup this triggers sees empty
            // text and keeps the current unit.
            this.NomeUnidadeEscolhida = string.Empty;
            this._nomes = UnidadeNameCache.GetNames(this.CoEmpresa);
            // A null result leaves Nomes null without a notification. PreencherUnidade() then does
            // nothing until names exist.
            if (this._nomes != null)
                this.RaisePropertyChanged(() => this.Nomes);
        }

        internal void LimparNomes()
        {
            this._nomes = new List<string>();
            this.RaisePropertyChanged(() => this.Nomes);
        }

        internal void PreencherUnidade(short coUnidade)
        {
            var unidade = _empresaService.CapturarUnidade(coUnidade);
            // Assigning Empresa can change CoEmpresa and reload the names, which clears the name.
            // The name is therefore written to the field after that, so it is not overwritten.
            this.Empresa = unidade.TB_EMPRESA;
            this.UnidadeEscolhida = unidade;
            // For an agency, the display text is its agency number, read by casting to
            // TB_UNIDADE_AGENCIA; other units show their name. The field is set directly so the
            // setter's lookup does not run again.
            if (this.UnidadeEscolhida.CO_TIPO_UNIDADE == (byte)TipoUnidade.AGENCIA)
                this._nomeUnidadeEscolhida = ((TB_UNIDADE_AGENCIA)UnidadeEscolhida).NU_AGENCIA;
            else
                this._nomeUnidadeEscolhida = this.UnidadeEscolhida.DS_NOME_UNIDADE;
            this.RaisePropertyChanged(() => this.NomeUnidadeEscolhida);
        }

        /// <summary>
        /// A name found in Nomes is resolved through the cache code for _coEmpresa, the company
        /// the names were loaded for. Any other text is tried as an agency number within _coEmpresa.
        /// </summary>
        private void PreencherUnidade()
        {
            if (this.Nomes != null)
            {
                if (this.NomeUnidadeEscolhida == string.Empty)
                    return;

                // The match is exact and case-sensitive, so a name typed in a different case goes
                // to the agency lookup instead.
                var unidade = this._nomes.FirstOrDefault(n => n.Equals(NomeUnidadeEscolhida));
                if (unidade != null)
                {
                    this.UnidadeEscolhida = this._empresaService.CapturarUnidade(UnidadeNameCache.GetUnidadeCode(this._coEmpresa, _nomeUnidadeEscolhida));
                }
                else
                {
                    this.UnidadeEscolhida = this._empresaService.CapturarUnidadeAgencia(this.NomeUnidadeEscolhida, this._coEmpresa);
                }
            }
        }

        #endregion

        #region Métodos

        private ICommand CanEditCommand;

        private void Salvar(object parameter)
        {
        }

        public string Error
        {
            get { return null; }
        }

        public bool CanSaveExecute(object parameter)
        {
            return true;
        }
        #endregion

    }
}
