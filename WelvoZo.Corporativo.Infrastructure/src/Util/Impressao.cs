/*
 * Label printing for the screens (groupings, pouches, queues, shelf rows, documents).
 *
 * The label printers are listed in the appSetting ImpressorasEtiqueta as "host:port" items (a ZPL
 * printer, TSC or Zebra, on the network); the first is selected at start and the user may pick
 * another, or none, with AbrirSelecionarImpressora. With a label printer selected (ImpressoraTSC)
 * the label is sent to it as ZPL through WelvoZo.Printers.Zebra / WelvoZo.Protocolo.Printers;
 * otherwise the label is written as a PDF at PathPDF, which the screens then show to be printed on
 * an ordinary printer, or, when the caller has not set PathPDF for this label, to a new PDF beside
 * the program, opened in the system's PDF viewer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using iTextSharp.text;
using iTextSharp.text.pdf;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Printers.Zebra;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands;
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using WelvoZo.Protocolo.Printers;
using WelvoZo.Protocolo.Printers.Enums;

namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public static class Impressao
    {
        private const string SEM_IMPRESSORA = "Nenhuma (gerar PDF)";

        private static string _impressoraSelecionada = ImpressorasEtiqueta.FirstOrDefault();

        /// <summary>
        /// Where the PDF of the next label goes when no label printer is selected. Each label takes
        /// it, printed or not; a label whose caller has not set it (it is empty or still what the
        /// last label took) gets a new file.
        /// </summary>
        public static string PathPDF { get; set; }

        private static string _ultimoPdf;

        /// <summary>
        /// True when a label printer is selected, so labels go straight to it and no PDF is made.
        /// </summary>
        public static bool ImpressoraTSC
        {
            get { return _impressoraSelecionada != null; }
        }

        /// <summary>
        /// True when there is neither a label printer selected nor any printer installed on this
        /// machine to print the PDF on.
        /// </summary>
        public static bool NenhumaImpressora
        {
            get { return !ImpressoraTSC && PrinterSettings.InstalledPrinters.Count == 0; }
        }

        private static IList<string> ImpressorasEtiqueta
        {
            get
            {
                string lista = ConfigurationManager.AppSettings["ImpressorasEtiqueta"];
                return string.IsNullOrEmpty(lista)
                    ? new List<string>()
                    : lista.Split(',').Select(i => i.Trim()).Where(i => i.Length > 0).ToList();
            }
        }

        /// <summary>
        /// Lets the user choose the label printer from ImpressorasEtiqueta, or none (labels as PDF).
        /// </summary>
        public static void AbrirSelecionarImpressora()
        {
            var combo = new ComboBox { Margin = new Thickness(10), MinWidth = 250 };
            foreach (string impressora in ImpressorasEtiqueta)
                combo.Items.Add(impressora);
            combo.Items.Add(SEM_IMPRESSORA);
            combo.SelectedItem = _impressoraSelecionada ?? SEM_IMPRESSORA;

            var janela = new Window
            {
                Title = "Selecionar impressora",
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ResizeMode = ResizeMode.NoResize,
                Owner = Application.Current != null ? Application.Current.MainWindow : null
            };
            var ok = new Button { Content = "OK", IsDefault = true, Margin = new Thickness(10), Width = 80 };
            ok.Click += (s, e) => janela.DialogResult = true;
            var painel = new StackPanel();
            painel.Children.Add(combo);
            painel.Children.Add(ok);
            janela.Content = painel;

            if (janela.ShowDialog() == true)
            {
                string escolhida = combo.SelectedItem as string;
                _impressoraSelecionada = escolhida == SEM_IMPRESSORA ? null : escolhida;
            }
        }

        public static void ImprimirEtiquetaAgrupador(TB_AGRUPADOR agrupador)
        {
            ImprimirEtiquetaAgrupador(agrupador, null, null, null, null);
        }

        public static void ImprimirEtiquetaAgrupador(TB_AGRUPADOR agrupador, string nomeEmpresa, string nomeUnidade, string produto, string tipoDocumento)
        {
            ImprimirEtiquetaAgrupador(new[] { agrupador }, nomeEmpresa, nomeUnidade, produto, tipoDocumento);
        }

        /// <summary>
        /// The groupings' cover labels: company, kind and number of the grouping, unit, product and
        /// document type, with the number as a bar code; a microfilm on 016's microfilm label, the
        /// others on its box label; with no label printer, all in one PDF.
        /// </summary>
        public static void ImprimirEtiquetaAgrupador(IEnumerable<TB_AGRUPADOR> agrupadores, string nomeEmpresa, string nomeUnidade, string produto, string tipoDocumento)
        {
            if (!ImpressoraTSC)
            {
                GerarPdf(agrupadores.Select(agrupador => Tuple.Create(agrupador.NUMERO_FORMATADO, new[] { nomeEmpresa,
                    agrupador.TA_TIPO_GRUPO != null ? agrupador.TA_TIPO_GRUPO.DS_DESCRICAO : null, agrupador.NUMERO_FORMATADO,
                    Campo("Unidade", nomeUnidade), Campo("Produto", produto), Campo("Tipo Documento", tipoDocumento) })).ToList());
                return;
            }
            _ultimoPdf = PathPDF;
            foreach (TB_AGRUPADOR agrupador in agrupadores)
            {
                string tipo = agrupador.TA_TIPO_GRUPO != null ? agrupador.TA_TIPO_GRUPO.DS_DESCRICAO : null;
                if (agrupador.CO_TIPO_GRUPO == (byte)TipoAgrupador.Microfilme)
                {
                    new Microfilme(NovaImpressora())
                    {
                        NumeroFormatado = agrupador.NUMERO_FORMATADO,
                        NomeEmpresa = nomeEmpresa,
                        Produto = produto,
                        URL = agrupador.NUMERO_FORMATADO,
                        CO_SEQ = agrupador.CO_SEQ_GRUPO.ToString()
                    }.ImprimirEtiqueta();
                    continue;
                }
                new Caixa(TipoCaixa.CX, NovaImpressora())
                {
                    TipoCaixaDescricao = tipo,
                    NumeroCaixa = agrupador.NUMERO_FORMATADO,
                    NomeEmpresa = nomeEmpresa,
                    Unidade = nomeUnidade,
                    Produto = produto,
                    TipoDocumento = tipoDocumento,
                    URL = agrupador.NUMERO_FORMATADO,
                    CO_SEQ = agrupador.CO_SEQ_GRUPO.ToString()
                }.ImprimirEtiqueta();
            }
        }

        /// <summary>
        /// Envelope label: number, lot and unit and, when its dispatch names them, addressee and
        /// sender units.
        /// </summary>
        public static void ImprimirEtiquetaMalote(TB_MALOTES malote)
        {
            TB_MALOTE_ENVIO envio = malote.TB_MALOTE_ENVIO;
            Imprimir(1, malote.NUMERO_FORMATADO, "Malote", malote.NUMERO_FORMATADO,
                Campo("Lote", malote.NU_LOTE.ToString()),
                Campo("Unidade", malote.VW_UNIDADE != null ? malote.VW_UNIDADE.DS_NOME_UNIDADE : null),
                Campo("Destinatário", envio != null && envio.UnidadeDestino != null ? envio.UnidadeDestino.DS_NOME_UNIDADE : null),
                Campo("Remetente", envio != null && envio.UnidadeOrigem != null ? envio.UnidadeOrigem.DS_NOME_UNIDADE : null));
        }

        public static void ImprimirEtiquetaMalote(TB_UNIDADE origem, TB_UNIDADE destino)
        {
            ImprimirEtiquetaMalote(origem, destino, null);
        }

        /// <summary>
        /// Address label of a dispatch: sender unit, addressee unit and, when weighed, the weight.
        /// </summary>
        public static void ImprimirEtiquetaMalote(TB_UNIDADE origem, TB_UNIDADE destino, decimal? peso)
        {
            Imprimir(1, null, "Malote",
                Campo("Destinatário", destino != null ? destino.DS_NOME_UNIDADE : null),
                Campo("Remetente", origem != null ? origem.DS_NOME_UNIDADE : null),
                Campo("Peso", peso.HasValue ? peso.Value.ToString("0.000") + " kg" : null));
        }

        /// <summary>
        /// Queue or user label, e.g. "FL12-3": the code as text and as a bar code.
        /// </summary>
        public static void ImprimirEtiquetaFila(string codigo, int qtde)
        {
            Imprimir(qtde, codigo, codigo);
        }

        public static void ImprimirEtiquetaFileira(string numeroFormatado, int qtde)
        {
            Imprimir(qtde, numeroFormatado, "Fileira", numeroFormatado);
        }

        /// <summary>
        /// qtde labels of the document, each printed vias times.
        /// </summary>
        public static void ImprimirEtiquetaDocumento(TB_DOCUMENTOS documento, int qtde, int vias)
        {
            Imprimir(qtde * vias, documento.NUMERO_FORMATADO, "Documento", documento.NUMERO_FORMATADO);
        }

        /// <summary>
        /// Reads a scanned label text: "PC000000123-4" gives 123 as a package, "DC…" a document,
        /// "CX…" the Code 128 of a box, and a URL (the QR code of a box or microfilm label) the
        /// number it ends with. The check digit after the dash is not part of the code.
        /// </summary>
        public static long CapturarCodigo(string texto, out byte inputType)
        {
            string valor = (texto ?? string.Empty).Trim().ToUpperInvariant();
            Etiqueta tipo;
            if (valor.Contains("://"))
            {
                tipo = Etiqueta.QRCode;
                valor = valor.Substring(valor.LastIndexOf('/') + 1);
            }
            else if (valor.StartsWith("PC"))
                tipo = Etiqueta.Pacote;
            else if (valor.StartsWith("DC"))
                tipo = Etiqueta.Documento;
            else if (valor.StartsWith("CX"))
                tipo = Etiqueta.Barcode128;
            else
                tipo = Etiqueta.Desconhecida;

            if (tipo != Etiqueta.QRCode && tipo != Etiqueta.Desconhecida)
                valor = valor.Substring(2);
            int traco = valor.IndexOf('-');
            if (traco >= 0)
                valor = valor.Substring(0, traco);

            inputType = (byte)tipo;
            return long.Parse(valor);
        }

        private static string Campo(string nome, string valor)
        {
            return string.IsNullOrEmpty(valor) ? null : string.Format("{0}: {1}", nome, valor);
        }

        private static ZPLPrinter NovaImpressora()
        {
            string[] endereco = _impressoraSelecionada.Split(':');
            return new ZPLPrinter(endereco[0], endereco.Length > 1 ? int.Parse(endereco[1]) : 9100);
        }

        /// <summary>
        /// copias labels with the given lines (empty ones left out) and, when codigoBarras is set,
        /// that text as a Code 128, to the selected label printer or else to a PDF.
        /// </summary>
        private static void Imprimir(int copias, string codigoBarras, params string[] linhas)
        {
            if (!ImpressoraTSC)
            {
                GerarPdf(Enumerable.Repeat(Tuple.Create(codigoBarras, linhas), copias).ToList());
                return;
            }

            _ultimoPdf = PathPDF;
            for (int i = 0; i < copias; i++)
            {
                ZPLPrinter impressora = NovaImpressora();
                impressora.Commands.Add(new ChangeInternationalFont(InternationalFont.BR));
                int topo = 30;
                foreach (string linha in linhas.Where(l => !string.IsNullOrEmpty(l)))
                {
                    impressora.Commands.Add(new FieldData(linha, new FieldOrigin(30, topo),
                        new ScalableFont(FontName.D, FontOrientation.N, 30, 15)));
                    topo += 45;
                }
                if (!string.IsNullOrEmpty(codigoBarras))
                {
                    impressora.Commands.Add(new BarCode128(new FieldOrigin(30, topo + 10), new FieldData(codigoBarras),
                        new BarCodeField(2), RotateOrientation.N, 100, Active.Y, Active.N, Active.N, BarCodeMode.A));
                }
                impressora.Run();
            }
        }

        /// <summary>
        /// The labels (bar code text, lines) into one PDF at PathPDF; when the caller has not set
        /// it, into a new file beside the program, named as 009's screens name theirs, which the
        /// system's PDF viewer then opens.
        /// </summary>
        private static void GerarPdf(IList<Tuple<string, string[]>> etiquetas)
        {
            bool novo = string.IsNullOrEmpty(PathPDF) || PathPDF == _ultimoPdf;
            if (novo)
                PathPDF = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            _ultimoPdf = PathPDF;

            // A 100 x 70 mm label page per label.
            using (var arquivo = new FileStream(PathPDF, FileMode.Create, FileAccess.Write))
            {
                var documento = new Document(new iTextSharp.text.Rectangle(283f, 198f), 14f, 14f, 14f, 14f);
                PdfWriter escritor = PdfWriter.GetInstance(documento, arquivo);
                documento.Open();
                for (int i = 0; i < etiquetas.Count; i++)
                {
                    if (i > 0)
                        documento.NewPage();
                    foreach (string linha in etiquetas[i].Item2.Where(l => !string.IsNullOrEmpty(l)))
                        documento.Add(new Paragraph(linha, FontFactory.GetFont(FontFactory.HELVETICA, 10)));
                    if (!string.IsNullOrEmpty(etiquetas[i].Item1))
                    {
                        var barras = new Barcode128 { Code = etiquetas[i].Item1 };
                        documento.Add(barras.CreateImageWithBarcode(escritor.DirectContent, null, null));
                    }
                }
                documento.Close();
            }
            if (novo)
                Process.Start(PathPDF);
        }
    }
}
