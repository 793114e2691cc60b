/*
 * Backs the document type form. The constructor loads the categories, puts a '--Nenhum--'
 * placeholder with code 0 at index 0, creates an empty Current and resets it through Cancelar.
 * That order matters because Cancelar reads Categorias[0] and writes into Current. Setting Id to
 * anything but -1 loads that document into Current, while -1 marks a new one, and saving maps the
 * placeholder back to no category.
 */
namespace WelvoZo.Corporativo.Module.Configuracao.Views.TipoDocumentoView
{
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Windows;
    using System.Windows.Input;

    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.Prism.Regions;
    using POCO;
    using ServiceClient.ProdutoService;
    using Infrastructure.Base;
    using Infrastructure.Command;

    [Export(typeof(CadastroViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CadastroViewModel : CLViewModelBase
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IRegionManager _regionManager;
        private readonly IProdutoService _produtoService;

        #region Construtores

        [ImportingConstructor]
        public CadastroViewModel(IProdutoService produtoService, IRegionManager regionManager, IEventAggregator eventAggregator)
        {
            _regionManager = regionManager;
            _eventAggregator = eventAggregator;
            _produtoService = produtoService;

            Categorias = _produtoService.ListarCategoriasDocumento();
            // The placeholder stands for no category and always sits at index 0; Cadastrar,
            // Cancelar and OnEditarDocumento compare with or assign Categorias[0].
            Categorias.Insert(0, new TA_CATEG_DOC() { CO_SEC_DOCCATEG = 0, DS_DESCRICAO = "--Nenhum--" });

            Current = new TB_TIPO_DOCUMENTO();
            Current.TA_CATEG_DOC = Categorias[0];
            Cancelar();
            RegistrarCommands();            
        }

        #endregion

        #region Commands

        public ICommand CadastrarCmd { get; set; }
        public ICommand CancelarCmd { get; set; }

        private void RegistrarCommands()
        {       

            CadastrarCmd = new RelayCommand(Cadastrar, CanCadastrar);
            CancelarCmd = new DelegateCommand(Cancelar);
        }

        #endregion        

        #region Propriedades
        private ObservableCollection<TA_TIPO_METADATA> lista;

        public ObservableCollection<TA_TIPO_METADATA> Lista
        {
            get { return lista; }
            set
            {
                lista = value;
                this.RaisePropertyChanged(() => Lista);
            }
        }

        private TB_TIPO_DOCUMENTO current;
        public TB_TIPO_DOCUMENTO Current
        {
            get { return current; }
            set
            {
                current = value;
                this.RaisePropertyChanged(() => Current);
            }
        }

        public ObservableCollection<TA_CATEG_DOC> Categorias { get; set; }

        private short id;
        public short Id
        {
            get { return id; }
            set
            {
                id = value;

                // Any value but -1 loads that document through OnEditarDocumento before the change
                // notice, so Id = 5 fetches document 5; Cancelar writes -1, which loads nothing.
                if (value != -1)
                    OnEditarDocumento(value);

                this.RaisePropertyChanged(() => Id);
            }
        }

        #endregion

        #region Métodos

        private bool CanCadastrar(object o)
        {
            return false;
        }

        private void Cadastrar(object o)
        {            
            // Id -1 becomes key 0 for a new record, and the placeholder category, matched by
            // reference, is saved as null.
            Current.CO_SEQ_TIPO_DOCUMENTO = Id == -1 ? (short)0 : Id;
            Current.TA_CATEG_DOC = Current.TA_CATEG_DOC == Categorias[0] ? null : Current.TA_CATEG_DOC;

            _produtoService.SalvarTipoDocumento(Current);
            // After the save the same instance gets an empty description and the placeholder
            // category back, keeping its checkbox flags.
            Current.DS_TIPO_DOCUMENTO = "";
            Current.TA_CATEG_DOC = Categorias[0];
            Id = -1;
            MessageBox.Show("Tipo de Documento cadastrado com sucesso!", "CLProdução", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion    

        private void OnEditarDocumento(short cod)
        {
            // When the service returns null, an error box is shown and Current stays as it was.
            // Otherwise Current is replaced, and a missing category shows as the placeholder.
            var tipoDocumento = _produtoService.CapturarTipoDocumento(cod);
            if (tipoDocumento == null)
            {
                MessageBox.Show("Ocorreu um erro ao recuperar o item escolhido. Tente novamente.", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            Current = tipoDocumento;
            Current.TA_CATEG_DOC = tipoDocumento.TA_CATEG_DOC == null ? Categorias[0] : tipoDocumento.TA_CATEG_DOC;
        }

        private void Cancelar()
        {
            // Resets the existing Current in place rather than creating a new one, clearing text,
            // category, key and both flags; Id = -1 triggers no load.
            Current.DS_TIPO_DOCUMENTO = "";
            Current.TA_CATEG_DOC = Categorias[0];
            Id = -1;
            Current.CO_SEQ_TIPO_DOCUMENTO = -1;
            Current.ST_ATIVO = false;
            Current.ST_GENERICO = false;            
        }        
    }
}
