/*
 * Loads the child documents of an opened document and lists each one with a volume label for
 * binding. CarregarDocumentosAnexosCmd runs the load on a BackgroundWorker, which sets IsBusy. The
 * worker queries the document service only when a saved document in edition has children and the
 * list is still empty, then adds the results through the UI dispatcher. The completion handler
 * clears IsBusy and shows any error. LimparDocumentosAnexosCmd swaps in an empty list, so the next
 * load queries again.
 */
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using System;
using System.ComponentModel;
using System.Windows.Input;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.POCO.Pesquisa;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
      /// <summary>
      /// Registered with MEF as non-shared, so each import gets its own instance with its own list
      /// and busy flag.
      /// </summary>
      [Export(typeof(DocumentoAnexoViewModel))]
      [PartCreationPolicy(CreationPolicy.NonShared)]
      public class DocumentoAnexoViewModel : DocNewViewModelBase
      {
            private IDocumentoService _documentoService;
            private bool _isBusy;

            /// <summary>
            /// Each entry pairs a display label with the child document it describes; the list must
            /// start empty for the first load to run.
            /// </summary>
            private ObservableCollection<Tuple<string, TB_DOCUMENTOS>> _documentosPesquisados =
                new ObservableCollection<Tuple<string, TB_DOCUMENTOS>>();

            public ObservableCollection<Tuple<string, TB_DOCUMENTOS>> DocumentosPesquisados
            {
                  get { return _documentosPesquisados; }
                  set
                  {
                        _documentosPesquisados = value;
                        RaisePropertyChanged(() => DocumentosPesquisados);
                  }
            }

            public bool IsBusy
            {
                  get { return _isBusy; }
                  set
                  {
                        _isBusy = value;
                        RaisePropertyChanged(() => IsBusy);
                  }
            }

            public ICommand CarregarDocumentosAnexosCmd { get; set; }
            public ICommand LimparDocumentosAnexosCmd { get; set; }

            #region Constructor

            [ImportingConstructor]
            public DocumentoAnexoViewModel(IRegionManager regionManager, IEventAggregator eventAggregator,
                IDocumentoService documentoService)
            {
                  _documentoService = documentoService;

                  // Both commands are built without a CanExecute delegate, so Prism reports them
                  // as always executable.
                  RegisterCommands();
            }

            #endregion

            #region Commands

            private void RegisterCommands()
            {
                  CarregarDocumentosAnexosCmd = new DelegateCommand(CarregaWork);

                  LimparDocumentosAnexosCmd = new DelegateCommand(Limpar);
            }

            #endregion
            /// <summary>
            /// Classe de Trabalho Assincrono
            /// </summary>
            #region Method Worker

            private void CarregaWork()
            {
                // A new worker is made on every call, so repeated commands can overlap; the count
                // check inside the dispatcher block keeps a second run from adding to a list the
                // first one already filled.
                var worker = new BackgroundWorker();
                worker.DoWork += bWorker_DoWork;
                worker.RunWorkerCompleted += bWorker_RunWorkerCompleted;
                worker.RunWorkerAsync();
            }

            /// <summary>
            /// Runs after DoWork ends, also when it threw. An exception from the service call
            /// arrives in e.Error and its message is shown in a message box, and IsBusy is cleared
            /// either way.
            /// </summary>
            private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
            {
                IsBusy = false;
                if (e.Error != null)
                    System.Windows.MessageBox.Show(e.Error.Message);
            }

            private void bWorker_DoWork(object sender, DoWorkEventArgs e)
            {
                  IsBusy = true;

                  // Only a document in edition with a positive CO_SEQ_DOCUMENTO is loaded; an
                  // unsaved document leaves the list untouched.
                  if (this.IsEdition && Documento.CO_SEQ_DOCUMENTO > 0)
                  {
                        CarregarDocumentosAnexos();
                  }
            }

           #endregion

            /// <summary>
            /// Replacing the collection instead of clearing it raises the property change for
            /// bindings. It also lets a pending load's dispatcher check see a different instance
            /// and skip its adds.
            /// </summary>
            private void Limpar()
            {
                  DocumentosPesquisados = new ObservableCollection<Tuple<string, TB_DOCUMENTOS>>();
                  IsBusy = false;
            }

            private void CarregarDocumentosAnexos()
            {
                  // The instance seen before the slow service call, which the dispatcher block
                  // compares against to detect a Limpar in between.
                  var lista = DocumentosPesquisados;
                  // Skips the query when the document has no children or the list already holds
                  // results, so loading the same document twice adds nothing.
                  if (Documento.PossuiFilhos && DocumentosPesquisados.Count == 0)
                  {
                        // Fetches the document by its code and asks the service to include the two
                        // listed relations of each child, which the labels below read.
                        var documentoFilhos = _documentoService.Load(new WelvoZo.Corporativo.POCO.Pesquisa.Documento()
                        {
                              Codigo = Documento.CO_SEQ_DOCUMENTO
                        },
                        new ObservableCollection<string>()
                        {
                              "TB_DOCUMENTOS_FILHOS.VW_PRODUTO_TIPO_DOCUMENTO",
                              "TB_DOCUMENTOS_FILHOS.RL_DOCUMENTO_METADATA"
                        });

                        // The collection is bound to the UI, so the adds run on the dispatcher
                        // in one block that the worker waits for; the items are in place before
                        // DoWork returns. A list already filled, or replaced by Limpar meanwhile,
                        // is left as it is.
                        System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
                        {
                              if (lista != DocumentosPesquisados || lista.Count != 0)
                                    return;

                              foreach (var item in documentoFilhos.TB_DOCUMENTOS_FILHOS)
                              {
                                    // A child with an active metadata entry of code 1432 is
                                    // labeled from the first such entry's TX_CONTEUDO, so content
                                    // "3" gives "Volume 3"; a child with no such entry, or only
                                    // inactive ones, gets "Sem Volume".
                                    if (item.RL_DOCUMENTO_METADATA.Any(p => p.CO_METADATA == 1432 && p.ST_ATIVO))
                                          DocumentosPesquisados.Add(new Tuple<string, TB_DOCUMENTOS>
                                          (   string.Format("Volume {0}", item.RL_DOCUMENTO_METADATA.First
                                                (p => p.CO_METADATA == 1432 && p.ST_ATIVO).TX_CONTEUDO), item));
                                    else
                                          DocumentosPesquisados.Add(new Tuple<string, TB_DOCUMENTOS>("Sem Volume",
                                                item));
                              }
                        }));
                  }
            }
      }
}
