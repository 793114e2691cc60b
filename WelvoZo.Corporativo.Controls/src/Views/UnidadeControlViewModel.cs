/*
 * A company and unit picker's view model, created by MEF as a new instance per import. On
 * construction it loads the companies, sorted by name, from UnidadeNameCache when that cache is
 * complete and from the company service otherwise. Setting Empresa to a non-null company rebuilds
 * NomesUnidades from the cached unit names for that company. Setting UnidadeSelecionada then maps
 * the name to a unit code through the same cache and fetches that unit from the service into
 * Unidade, so Empresa has to be set before a unit name is chosen.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using WelvoZo.Corporativo.ServiceClient.EmpresaService;
using WelvoZo.Corporativo.POCO;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Controls.Views
{
    [Export(typeof(UnidadeControlViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class UnidadeControlViewModel : NotificationObject
    {
        internal IEmpresaService _empresaService;
        private IRegionManager _regionManager;
        private IEventAggregator _eventAggregator;

        private ObservableCollection<string> _nomesUnidades = new ObservableCollection<string>();
        public ObservableCollection<string> NomesUnidades
        {
            get
            {
                return _nomesUnidades;
            }
            set
            {
                _nomesUnidades = value;
                RaisePropertyChanged(() => NomesUnidades);
            }
        }

        private TB_EMPRESA _empresa = new TB_EMPRESA();
        public TB_EMPRESA Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                _empresa = value;

                // A null company is still stored, but it raises no change and leaves NomesUnidades
                // as it was built for the previous company.
                if (_empresa != null)
                {
                    RaisePropertyChanged(() => Empresa);

                    FiltrarUnidade(true);
                }
            }
        }

        private TB_UNIDADE _unidade = new TB_UNIDADE();
        public TB_UNIDADE Unidade
        {
            get
            {
                return _unidade;
            }
            set
            {
                _unidade = value;
                RaisePropertyChanged(() => Unidade);
            }
        }

        private String _unidadeSelecionada = string.Empty;
        public String UnidadeSelecionada
        {
            get
            {
                return _unidadeSelecionada;
            }
            set
            {
                _unidadeSelecionada = value;
                // The lookup runs before this property's own notification, so when a code is
                // found, Unidade is already replaced by the time listeners see the new name.
                SelecionarUnidade();
                RaisePropertyChanged(() => UnidadeSelecionada);
            }
        }

        private ObservableCollection<TB_EMPRESA> _empresasFiltro = new ObservableCollection<TB_EMPRESA>();
        public ObservableCollection<TB_EMPRESA> EmpresasFiltro
        {
            get
            {
                return _empresasFiltro;
            }
            set
            {
                _empresasFiltro = value;
                RaisePropertyChanged(() => EmpresasFiltro);
            }
        }

        [ImportingConstructor()]
        public UnidadeControlViewModel(IEmpresaService empresaService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _empresaService = empresaService;
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;

            // The cache is used only when complete; otherwise every new instance asks the service
            // for the full company list.
            if (UnidadeNameCache.CacheCompleto)
            {
                EmpresasFiltro = new ObservableCollection<TB_EMPRESA>(UnidadeNameCache.ListEmpresa.OrderBy(p => p.DS_NOME_EMPRESA));
            }
            else
            {
                EmpresasFiltro = new ObservableCollection<TB_EMPRESA>(_empresaService.ListarEmpresa().OrderBy(p => p.DS_NOME_EMPRESA));
            }
        }

        private void SelecionarUnidade()
        {
            if (_empresa != null)
            {
                short codUnidade = UnidadeNameCache.GetUnidadeCode(_empresa.CO_SEQ_EMPRESA, UnidadeSelecionada);

                // A code of zero or less means the cache has no such name for this company, and
                // Unidade keeps its previous value.
                if (codUnidade > 0)
                {
                    Unidade = _empresaService.CapturarUnidade(codUnidade);
                }
            }
        }

        private void FiltrarUnidade(bool firstTime)
        {
            // The collection is replaced rather than refilled, so the NomesUnidades setter raises
            // the change notification.
            NomesUnidades = new ObservableCollection<string>(UnidadeNameCache.GetNames(_empresa.CO_SEQ_EMPRESA));
        }
    }
}
