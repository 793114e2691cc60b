/*
 * The search pages through processed files 25 at a time and stores the total for the pager. An
 * import runs through an AsyncCommand, and the file dialog and every change to the bound list go
 * through Dispatcher.Invoke. Before any import the view must set ShowModalArquivosCmd and
 * AlterarVisibilidade, and its cancel button must read Cancelar at the moment it is pressed,
 * because each import swaps in a new token source. LerLinha is shared by the import and by the
 * error download, so both read a line the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure.Command;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.ServiceClient.MaloteService;
using WelvoZo.Util.Extensions;
using WelvoZo.Util.Paginacao;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace WelvoZo.Corporativo.Modules.Malotes.Views.ImportacaoView
{
    /// <summary>
    /// Importação de arquivos de números de envelope. A pesquisa lista os arquivos já
    /// processados (ListarArquivoMalote). A importação lê um arquivo de texto com um envelope
    /// por linha, no formato "tipo;número;lote;cor" (ex.: "01;123456;10;2"), e grava os
    /// envelopes como cadastrados (SaveListEnvelopes); o botão Cancelar da janela interrompe a
    /// leitura. "Baixar" copia o arquivo processado; "Erro" grava as linhas dele que não
    /// viraram envelope.
    /// </summary>
    [Export(typeof(ImportacaoModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ImportacaoModel : CLViewModelBase
    {
        private readonly IMalotesService _malotesService;
        private ArquivoMalote _filtroArquivo = new ArquivoMalote();
        private List<sp_ListarArquivoMalotes_Result> _listaArquivos = new List<sp_ListarArquivoMalotes_Result>();
        private ObservableCollection<TB_MALOTES> _malotesImportacao = new ObservableCollection<TB_MALOTES>();

        [ImportingConstructor]
        public ImportacaoModel(IMalotesService malotesService)
        {
            _malotesService = malotesService;
            PgControl = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 25 };
            // Gives Cancelar a value before the first import; Importar replaces it each time.
            Cancelar = new CancellationTokenSource();
            PesquisarCmd = new AsyncCommand<string, string>(Pesquisar);
            ImportarCmd = new AsyncCommand<string, string>(Importar);
            BaixarArquivoCmd = new DelegateCommand<object>(BaixarArquivo);
        }

        public AsyncCommand<string, string> PesquisarCmd { get; private set; }

        public AsyncCommand<string, string> ImportarCmd { get; private set; }

        public ICommand BaixarArquivoCmd { get; private set; }

        /// <summary>Abre (true) ou fecha (false) a janela da importação; dado pela view.</summary>
        public ICommand ShowModalArquivosCmd { get; set; }

        /// <summary>true durante a importação (só Cancelar), false ao fim (só Confirmar); dado pela view.</summary>
        public ICommand AlterarVisibilidade { get; set; }

        public CancellationTokenSource Cancelar { get; private set; }

        public PaginacaoControl PgControl { get; set; }

        public ArquivoMalote FiltroArquivo
        {
            get { return _filtroArquivo; }
            set
            {
                _filtroArquivo = value;
                RaisePropertyChanged(() => FiltroArquivo);
            }
        }

        public List<sp_ListarArquivoMalotes_Result> ListaArquivos
        {
            get { return _listaArquivos; }
            set
            {
                _listaArquivos = value;
                RaisePropertyChanged(() => ListaArquivos);
            }
        }

        public ObservableCollection<TB_MALOTES> MalotesImportacao
        {
            get { return _malotesImportacao; }
            set
            {
                _malotesImportacao = value;
                RaisePropertyChanged(() => MalotesImportacao);
            }
        }

        /// <summary>
        /// A página pedida vem como texto (paginação); sem ela a pesquisa volta à página atual.
        /// </summary>
        private string Pesquisar(string pagina)
        {
            int numeroPagina;
            // For example, "3" moves to page 3, while null or "abc" searches the current page
            // again.
            if (int.TryParse(pagina, out numeroPagina))
            {
                PgControl.PaginaAtual = numeroPagina;
            }
            int total;
            // A null filter is replaced by an empty one, and total receives the full count across
            // all pages.
            ListaArquivos = _malotesService.ListarArquivoMalote(out total, FiltroArquivo ?? new ArquivoMalote(),
                PgControl.RegistrosPorPagina, PgControl.PaginaAtual).ToList();
            PgControl.TotalRegistros = total;
            return pagina;
        }

        private string Importar(string parametro)
        {
            string caminho = null;
            // Invoke waits for the dialog to close, so caminho is already set when it is checked
            // below.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var dialogo = new OpenFileDialog { Filter = "Arquivos de envelopes (*.txt;*.csv)|*.txt;*.csv|Todos (*.*)|*.*" };
                if (dialogo.ShowDialog() == true)
                {
                    caminho = dialogo.FileName;
                }
            }));
            // A closed dialog leaves the list and the window untouched.
            if (caminho == null)
            {
                return parametro;
            }

            // A fresh source means that a cancellation from an earlier import does not stop this
            // one.
            Cancelar = new CancellationTokenSource();
            var lista = new ObservableCollection<TB_MALOTES>();
            // The window is bound to an empty list before any line is read.
            Application.Current.Dispatcher.Invoke(new Action(() => MalotesImportacao = lista));
            // Both commands are called with no null check, so the view must have assigned them.
            AlterarVisibilidade.Execute(true);
            ShowModalArquivosCmd.Execute(true);
            try
            {
                // ReadLines yields one line at a time, so a cancel takes effect between lines and
                // the file is never held in memory as a whole.
                foreach (var linha in File.ReadLines(caminho))
                {
                    if (Cancelar.IsCancellationRequested)
                    {
                        // Leaving here still runs the finally block; nothing is saved, and the
                        // lines already listed stay in the window.
                        return parametro;
                    }
                    var malote = LerLinha(linha);
                    if (malote != null)
                    {
                        Application.Current.Dispatcher.Invoke(new Action(() => lista.Add(malote)));
                    }
                }
                // The whole file is saved as one batch at the end; a cancel after the last line,
                // or a file with no valid line, skips the call.
                if (!Cancelar.IsCancellationRequested && lista.Count > 0)
                {
                    _malotesService.SaveListEnvelopes(lista);
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or saving is shown here; if it happened before
                // SaveListEnvelopes, no envelope is stored.
                MessageBox.Show(ex.Message, "Importação", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                // The buttons switch back whether the import finished, was cancelled or failed;
                // the window itself is not closed here.
                AlterarVisibilidade.Execute(false);
            }
            return parametro;
        }

        /// <summary>
        /// "tipo;número;lote;cor"; uma linha em branco ou fora desse formato é ignorada.
        /// </summary>
        internal static TB_MALOTES LerLinha(string linha)
        {
            // ';', ',' and tab all separate fields, so "01,123456,10,2" reads like
            // "01;123456;10;2"; a null line becomes one empty field and is rejected.
            var campos = (linha ?? string.Empty).Split(';', ',', '\t');
            byte tipo, cor;
            long numero;
            int lote;
            // Fields after the fourth are ignored, and tipo and cor must fit in a byte (0 to 255),
            // so "256" rejects the line. For example, "01;123456;10;2" gives tipo 1, número
            // 123456, lote 10 and cor 2.
            if (campos.Length < 4
                || !byte.TryParse(campos[0].Trim(), out tipo)
                || !long.TryParse(campos[1].Trim(), out numero)
                || !int.TryParse(campos[2].Trim(), out lote)
                || !byte.TryParse(campos[3].Trim(), out cor))
            {
                return null;
            }
            return new TB_MALOTES
            {
                NU_TIPO_MALOTE = tipo,
                NU_MALOTE = numero,
                NU_LOTE = lote,
                CO_COR = cor,
                ST_SITUACAO = SituacaoMalote.CADASTRADO.ToStringValue(),
                DT_CADASTRO = DateTime.Now
            };
        }

        /// <summary>
        /// parametro = { CO_ARQUIVO, "1" arquivo | "2" linhas com erro }.
        /// </summary>
        private void BaixarArquivo(object parametro)
        {
            var param = (string[])parametro;
            // Only files on the page currently listed can be found.
            var arquivo = ListaArquivos.FirstOrDefault(a => a.CO_ARQUIVO.ToString() == param[0]);
            if (arquivo == null || string.IsNullOrEmpty(arquivo.DS_CAMINHO_AZURE))
            {
                MessageBox.Show("Arquivo não encontrado!", "Importação", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            var dialogo = new SaveFileDialog { FileName = (param[1] == "2" ? "erros_" : string.Empty) + arquivo.NO_ARQUIVO };
            if (dialogo.ShowDialog() != true)
            {
                return;
            }
            try
            {
                using (var cliente = new WebClient())
                {
                    // The stored file is downloaded whole as text from its DS_CAMINHO_AZURE
                    // address.
                    var conteudo = cliente.DownloadString(arquivo.DS_CAMINHO_AZURE);
                    if (param[1] == "2")
                    {
                        // The keys are built from parsed numbers and each line below is parsed the
                        // same way, so leading zeros do not matter: "01;123456" and the stored
                        // tipo 1 both give "1;123456".
                        var gravados = new HashSet<string>(_malotesService.GetMalotesPorArquivo(arquivo.CO_ARQUIVO.Value)
                            .Select(m => m.NU_TIPO_MALOTE + ";" + m.NU_MALOTE));
                        // Blank lines are dropped, a line that cannot be parsed is kept as an
                        // error, and a parsed line is dropped when its tipo and número were stored
                        // for this file.
                        conteudo = string.Join(Environment.NewLine, conteudo.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                            .Where(l => { var m = LerLinha(l); return m == null || !gravados.Contains(m.NU_TIPO_MALOTE + ";" + m.NU_MALOTE); }));
                    }
                    // For any choice other than "2", the file is written exactly as it was
                    // downloaded.
                    File.WriteAllText(dialogo.FileName, conteudo);
                }
            }
            catch (Exception ex)
            {
                // Download and write failures are reported here; a failed write may leave no file
                // behind.
                MessageBox.Show(ex.Message, "Importação", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
