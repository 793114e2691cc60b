/*
 * Keeps the list of files attached to a document, lets the user add one from disk, and opens a
 * file with its associated program. The list is reloaded through DocumentoChanged, and it is read
 * from the service only for a stored document. A new file either goes to the parent registration
 * screen or is kept locally in Arquivos. Opening a file uses its bytes in memory, or loads them
 * from the service for a stored file that has none.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// Files attached to the document (reports, stamped proposals, any file the user adds).
    /// </summary>
    [Export(typeof(ArquivoViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ArquivoViewModel : DocNewViewModelBase
    {
        private readonly IDocumentoService _documentoService;
        private ObservableCollection<TA_DOCUMENTO_ARQUIVO> _arquivos = new ObservableCollection<TA_DOCUMENTO_ARQUIVO>();
        private TA_DOCUMENTO_ARQUIVO _arquivoSelecionado;

        public ObservableCollection<TA_DOCUMENTO_ARQUIVO> Arquivos
        {
            get { return _arquivos; }
            set { _arquivos = value; RaisePropertyChanged(() => Arquivos); }
        }

        public TA_DOCUMENTO_ARQUIVO ArquivoSelecionado
        {
            get { return _arquivoSelecionado; }
            set { _arquivoSelecionado = value; RaisePropertyChanged(() => ArquivoSelecionado); }
        }

        public ICommand AdicionarArquivoCmd { get; set; }
        public ICommand AbrirArquivoCmd { get; set; }

        [ImportingConstructor]
        public ArquivoViewModel(IDocumentoService documentoService)
            : base(documentoService)
        {
            _documentoService = documentoService;
            AdicionarArquivoCmd = new DelegateCommand(AdicionarArquivo);
            AbrirArquivoCmd = new DelegateCommand(AbrirArquivo);
            // Every document change reloads the list, so it always reflects the current Documento.
            DocumentoChanged += (s, e) => CarregarArquivos();
        }

        /// <summary>
        /// Lists the active files of a stored document; a new document starts with none.
        /// </summary>
        public void CarregarArquivos()
        {
            // A missing document or a non-positive code (not yet stored) gives an empty list
            // rather than a service call.
            if (Documento == null || Documento.CO_SEQ_DOCUMENTO <= 0)
            {
                Arquivos = new ObservableCollection<TA_DOCUMENTO_ARQUIVO>();
                return;
            }

            // Makes a single request for page 1 with up to 1000 rows; the paging returned by ref
            // is not read afterwards.
            PaginacaoControl paginacao = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 1000 };
            Arquivos = _documentoService.FilterFile(new POCO.Pesquisa.Arquivo
            {
                Documento = new POCO.Pesquisa.Documento { Codigo = Documento.CO_SEQ_DOCUMENTO },
                Ativo = true
            }, ref paginacao, null);
        }

        private void AdicionarArquivo()
        {
            OpenFileDialog dialog = new OpenFileDialog { Title = "Adicionar arquivo" };
            // ShowDialog returns a bool?, so both cancel and a closed dialog end here.
            if (dialog.ShowDialog() != true)
                return;

            // The whole file is read into memory; for example, "relatorio.pdf" gives extension
            // "pdf" and description "relatorio".
            TA_DOCUMENTO_ARQUIVO arquivo = new TA_DOCUMENTO_ARQUIVO
            {
                BB_ARQUIVO = File.ReadAllBytes(dialog.FileName),
                DS_EXTENSAO = Path.GetExtension(dialog.FileName).TrimStart('.'),
                DS_DESCRICAO = Path.GetFileNameWithoutExtension(dialog.FileName),
                ST_ATIVO = true
            };

            // The registration screen stores it at once for a saved document, or with the
            // document when it is saved.
            if (ParentViewModel is DocNewViewModel)
                ((DocNewViewModel)ParentViewModel).SalvarArquivoIntegracao(arquivo);
            else
                Arquivos.Add(arquivo);
        }

        /// <summary>
        /// Writes the selected file to the temporary folder and opens it with its program.
        /// </summary>
        private void AbrirArquivo()
        {
            if (ArquivoSelecionado == null)
                return;

            byte[] conteudo = ArquivoSelecionado.BB_ARQUIVO;
            // Bytes are fetched from the service only for a stored file (CO_SEQ_ARQUIVO > 0) whose
            // content is not in memory.
            if ((conteudo == null || conteudo.Length == 0) && ArquivoSelecionado.CO_SEQ_ARQUIVO > 0)
            {
                TA_DOCUMENTO_ARQUIVO carregado = _documentoService.LoadFile(new POCO.Pesquisa.Arquivo { Codigo = ArquivoSelecionado.CO_SEQ_ARQUIVO }, null);
                conteudo = carregado == null ? null : carregado.BB_ARQUIVO;
            }
            // Nothing opens when no content could be found.
            if (conteudo == null || conteudo.Length == 0)
                return;

            // A new Guid as the file name keeps repeated opens from colliding in the temp folder;
            // the stored extension picks the program.
            string caminho = Path.Combine(Path.GetTempPath(), string.Format("{0}.{1}", Guid.NewGuid(), ArquivoSelecionado.DS_EXTENSAO));
            File.WriteAllBytes(caminho, conteudo);
            // Starting a file path uses the shell, so Windows opens it with the program associated
            // with that extension.
            Process.Start(caminho);
        }
    }
}
