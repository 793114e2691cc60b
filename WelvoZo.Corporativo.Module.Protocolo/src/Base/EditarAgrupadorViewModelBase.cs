/*
 * Shares the group being edited, its document links and an edition flag across a tree of tabbed
 * view models. Child tabs read and write through ParentViewModel, so the root holds the single
 * copy. Adding a tab copies the child's existing AgrupadorChanged handlers onto this view model,
 * and the root raises that event after each set of Agrupador. The class also supplies the
 * related-data names a group is loaded with and compares the group's unit with a company code read
 * from the application settings.
 */
using System;
using System.Collections.ObjectModel;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.Module.Protocolo.Interfaces;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Tabs;
using System.Configuration;

namespace WelvoZo.Corporativo.Module.Protocolo.Base {
    public class EditarAgrupadorViewModelBase : CLTabbedViewModelBase {

        public EditarAgrupadorViewModelBase() {
            // Subscribed in the constructor so that every tab added to this view model is wired
            // up.
            TabAdded += new EventHandler<TabAddedEventArgs>(EditarAgrupadorViewModelBase_TabAdded);
        }

        /// <summary>
        /// Only handlers already attached to the child at this moment are copied; view models of
        /// other types are ignored.
        /// </summary>
        void EditarAgrupadorViewModelBase_TabAdded(object sender, TabAddedEventArgs e) {
            CLTabItem aba = (CLTabItem)sender;
            if (e.ViewModel is EditarAgrupadorViewModelBase) {
                EditarAgrupadorViewModelBase editarAgrupadorViewModel = (EditarAgrupadorViewModelBase)e.ViewModel;
                if (editarAgrupadorViewModel.AgrupadorChanged != null) {
                    AgrupadorChanged += editarAgrupadorViewModel.AgrupadorChanged;
                }
            }
        }

        public event EventHandler AgrupadorChanged;

        /// <summary>
        /// At the root this starts as an empty group, so AgrupadorIsSolrevia and bindings have an
        /// object to read before any group is set.
        /// </summary>
        private TB_AGRUPADOR _agrupador = new TB_AGRUPADOR();
        public TB_AGRUPADOR Agrupador {
            get {
                if (ParentViewModel != null) {
                    return ((EditarAgrupadorViewModelBase)ParentViewModel).Agrupador;
                }
                return _agrupador;
            }
            set {
                // Unlike Documento in DocNewViewModelBase, the value is stored exactly as given:
                // nothing is reloaded and IsEdition is not derived from it.
                if (ParentViewModel != null) {
                    ((EditarAgrupadorViewModelBase)ParentViewModel).Agrupador = value;
                } else {
                    _agrupador = value;
                }
                // Raised by the root alone, which holds its tabs' handlers too, so each runs once
                // and sees the new shared value.
                if (ParentViewModel == null && AgrupadorChanged != null) {
                    AgrupadorChanged(this, null);
                }
                RaisePropertyChanged(() => Agrupador);
            }
        }

        private ObservableCollection<RL_DOC_GRUPO> _documentoGrupo = new ObservableCollection<RL_DOC_GRUPO>();
        /// <summary>
        /// Replacing the whole collection notifies through this property. Adding or removing items
        /// relies on the collection's own change notifications instead.
        /// </summary>
        public ObservableCollection<RL_DOC_GRUPO> DocumentoGrupo {
            get {
                if (ParentViewModel != null) {
                    return ((EditarAgrupadorViewModelBase)ParentViewModel).DocumentoGrupo;
                }
                return _documentoGrupo;
            }
            set {
                if (ParentViewModel != null) {
                    ((EditarAgrupadorViewModelBase)ParentViewModel).DocumentoGrupo = value;
                } else {
                    _documentoGrupo = value;
                }
                RaisePropertyChanged(() => DocumentoGrupo);
            }
        }
        
        private bool _isEdition;
        /// <summary>
        /// Nothing in this class derives this flag from the group, so callers must set it.
        /// </summary>
        public bool IsEdition {
            get {
                if (ParentViewModel != null) {
                    return ((EditarAgrupadorViewModelBase)ParentViewModel).IsEdition;
                }
                return _isEdition;
            }
            set {
                if (ParentViewModel != null) {
                    ((EditarAgrupadorViewModelBase)ParentViewModel).IsEdition = value;
                } else {
                    _isEdition = value;
                }
                RaisePropertyChanged(() => IsEdition);
            }
        }

        /// <summary>
        /// The related data a group is loaded with to be shown in the group editor: type, parents
        /// and children, documents, metadata, units, product, document type, creator and dimension.
        /// </summary>
        protected static ObservableCollection<string> IncludesEdicao() {
            // Builds a new collection on each call, so a caller can change the one it receives
            // without affecting other callers.
            return new ObservableCollection<string> {
                "TA_TIPO_GRUPO", "RL_AGRUPADOR_AGRUPADOR_PAIS", "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI", "RL_DOC_GRUPO",
                "RL_AGRUPADOR_METADATA", "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA", "VW_UNIDADE", "VW_PRODUTO", "VW_TIPO_DOCUMENTO",
                "VW_USUARIO_CADASTRO", "VW_UNIDADE_ETIQUETA", "TB_DIMENSAO", "RL_AGRUPADOR_AGRUPADOR_FILHOS"
            };
        }

        /// <summary>
        /// True only when the EmpresaSolrevia setting is present and the group has a unit whose
        /// CO_EMPRESA equals it; Int16.Parse throws if the setting is not a valid short.
        /// </summary>
        public bool AgrupadorIsSolrevia {
            get {
                // Looked up on every access; this view model caches neither the setting nor the
                // result.
                String codEmpresaSolrevia = ConfigurationManager.AppSettings["EmpresaSolrevia"];
                if (!string.IsNullOrEmpty(codEmpresaSolrevia) && this.Agrupador.VW_UNIDADE != null) {
                    return this.Agrupador.VW_UNIDADE.CO_EMPRESA.Equals(Int16.Parse(codEmpresaSolrevia));
                }
                return false;
            }
        }
    }
}
