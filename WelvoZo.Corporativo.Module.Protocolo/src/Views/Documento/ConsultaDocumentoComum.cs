using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DistribuirImageService;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento
{
    /// <summary>
    /// Work shared by the document searches: the filter and page asked for, the PDF of the chosen
    /// documents' images, the list by digitisation date, the Excel export, the expansion of a
    /// document's attachments in the result grid, handing on the picked document and the messages.
    /// </summary>
    internal static class ConsultaDocumentoComum
    {
        /// <summary>
        /// The page asked for (empty starts at the first page), with the page size in use.
        /// </summary>
        public static PaginacaoControl PaginaPedida(string pagina, PaginacaoControl atual)
        {
            int numeroPagina;
            return new PaginacaoControl
            {
                PaginaAtual = int.TryParse(pagina, out numeroPagina) && numeroPagina > 0 ? numeroPagina : 1,
                RegistrosPorPagina = atual.RegistrosPorPagina > 0 ? atual.RegistrosPorPagina : 50
            };
        }

        /// <summary>
        /// With or without images (both or neither: any), and the document type or else the product.
        /// </summary>
        public static POCO.Pesquisa.Documento Filtro(bool comImagem, bool semImagem, TB_PRODUTO produto, RL_PRODUTO_TIPODOCUMENTO tipoDocumento)
        {
            POCO.Pesquisa.Documento filtro = new POCO.Pesquisa.Documento
            {
                PossuiImagem = comImagem == semImagem ? (bool?)null : comImagem
            };
            if (tipoDocumento != null)
                filtro.ProdutoTipoDocumento = new POCO.Pesquisa.ProdutoTipoDocumento { Codigo = tipoDocumento.CO_SEQ_PRODUTO_TIPODOC };
            else if (produto != null)
                filtro.ProdutoTipoDocumento = new POCO.Pesquisa.ProdutoTipoDocumento { Produto = new POCO.Pesquisa.Produto { Codigo = produto.CO_SEQ_PRODUTO } };
            return filtro;
        }

        /// <summary>
        /// A document may go to the PDF list only when it has images and the user may see it.
        /// </summary>
        public static bool VerificaDocumento(IEnumerable<TB_DOCUMENTOS> lista, long coDocumento, IEventAggregator eventAggregator)
        {
            TB_DOCUMENTOS documento = lista.FirstOrDefault(d => d.CO_SEQ_DOCUMENTO == coDocumento);
            if (documento == null)
                return false;
            if (!documento.PermissaoAcesso)
            {
                Publicar(eventAggregator, "Você não possui permissão de acesso a este documento!", TipoInformacao.AVISO);
                return false;
            }
            if (documento.NU_IMAGENS <= 0)
            {
                Publicar(eventAggregator, "Documento não possui imagem para gerar PDF.", TipoInformacao.AVISO);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Hands the picked document to the screen that asked for it (DocumentSelecionadoEvent
        /// with that screen's Guid).
        /// </summary>
        public static void Entregar(IEventAggregator eventAggregator, Guid guid, TB_DOCUMENTOS documento)
        {
            eventAggregator.GetEvent<DocumentSelecionadoEvent>().Publish(new DocumentSelecionadoArgs
            {
                GUID = guid,
                Document = documento,
                ConsultaDoc = true
            });
        }

        public static void Publicar(IEventAggregator eventAggregator, string mensagem, TipoInformacao tipo)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs(mensagem, TipoBotao.OK, tipo))));
        }

        /// <summary>
        /// The PDF of the given rows; a failure is shown as a message.
        /// </summary>
        public static string BaixarPdf(IEnumerable<TB_DOCUMENTOS> linhas, IDocumentoService documentoService, IDistribuirImageService imagemService,
            IEventAggregator eventAggregator)
        {
            try
            {
                GerarPdf(linhas, documentoService, imagemService);
            }
            catch (Exception ex)
            {
                Publicar(eventAggregator, ex.Message, TipoInformacao.ERRO);
            }
            return string.Empty;
        }

        /// <summary>
        /// One row per image (a copy of the document holding only that image), ordered by the date
        /// the image was classified.
        /// </summary>
        public static ObservableCollection<TB_DOCUMENTOS> PorDataDigitalizacao(IEnumerable<TB_DOCUMENTOS> documentos, IDocumentoService documentoService)
        {
            var linhas = new List<TB_DOCUMENTOS>();
            foreach (TB_DOCUMENTOS documento in documentos.Where(d => d.NU_IMAGENS > 0))
            {
                foreach (VW_IMAGEM_DOCUMENTO imagem in ImagensDoDocumento(documento, documentoService))
                {
                    linhas.Add(new TB_DOCUMENTOS
                    {
                        CO_SEQ_DOCUMENTO = documento.CO_SEQ_DOCUMENTO,
                        CO_PROTIPODOC = documento.CO_PROTIPODOC,
                        NU_IMAGENS = 1,
                        VW_PRODUTO_TIPO_DOCUMENTO = documento.VW_PRODUTO_TIPO_DOCUMENTO,
                        VW_IMAGEM_DOCUMENTO = new List<VW_IMAGEM_DOCUMENTO> { imagem }
                    });
                }
            }
            return new ObservableCollection<TB_DOCUMENTOS>(linhas.OrderBy(l => l.VW_IMAGEM_DOCUMENTO.First().DT_TIPIFICACAO));
        }

        private static IEnumerable<VW_IMAGEM_DOCUMENTO> ImagensDoDocumento(TB_DOCUMENTOS documento, IDocumentoService documentoService)
        {
            if (documento.VW_IMAGEM_DOCUMENTO != null && documento.VW_IMAGEM_DOCUMENTO.Count > 0)
                return documento.VW_IMAGEM_DOCUMENTO.OrderBy(i => i.NU_ORDEM);

            TB_DOCUMENTOS carregado = documentoService.Load(new POCO.Pesquisa.Documento { Codigo = documento.CO_SEQ_DOCUMENTO },
                new ObservableCollection<string> { "VW_IMAGEM_DOCUMENTO" });
            return carregado == null ? Enumerable.Empty<VW_IMAGEM_DOCUMENTO>() : carregado.VW_IMAGEM_DOCUMENTO.OrderBy(i => i.NU_ORDEM);
        }

        /// <summary>
        /// Puts the images of the rows, in the given order, one per page into a PDF in the
        /// temporary folder and opens it. Content that is not a picture is left out.
        /// </summary>
        public static string GerarPdf(IEnumerable<TB_DOCUMENTOS> linhas, IDocumentoService documentoService, IDistribuirImageService imagemService)
        {
            string caminho = Path.Combine(Path.GetTempPath(), string.Format("Documentos_{0:ddMMyyyyHHmmss}.pdf", DateTime.Now));
            int paginas = 0;

            using (FileStream arquivo = new FileStream(caminho, FileMode.Create))
            {
                iTextSharp.text.Document pdf = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10, 10, 10, 10);
                iTextSharp.text.pdf.PdfWriter.GetInstance(pdf, arquivo);
                pdf.Open();

                foreach (TB_DOCUMENTOS linha in linhas.Where(l => l.NU_IMAGENS > 0))
                {
                    foreach (VW_IMAGEM_DOCUMENTO imagem in ImagensDoDocumento(linha, documentoService))
                    {
                        byte[] conteudo = imagemService.RequestImageByIdAndUser(imagem.CO_IMAGEM, UsuarioWPF.InformacoesUsuarioConsulta);
                        iTextSharp.text.Image figura;
                        try
                        {
                            figura = iTextSharp.text.Image.GetInstance(conteudo);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        figura.ScaleToFit(pdf.PageSize.Width - 20, pdf.PageSize.Height - 20);
                        pdf.NewPage();
                        pdf.Add(figura);
                        paginas++;
                    }
                }

                if (paginas == 0)
                    pdf.Add(new iTextSharp.text.Paragraph("Nenhuma imagem encontrada."));
                pdf.Close();
            }

            Process.Start(caminho);
            return caminho;
        }

        /// <summary>
        /// Writes the documents found to a spreadsheet in the temporary folder and opens it.
        /// </summary>
        public static void ExportarExcel(IEnumerable<TB_DOCUMENTOS> documentos, string nome)
        {
            Planilha.Exportar(documentos,
                new[] { "Documento", "Produto", "Tipo de documento", "Identificador", "Imagens", "Cadastro" },
                documento => new object[]
                {
                    documento.NUMERO_FORMATADO, documento.DescricaoProduto, documento.DescricaoTipoDocumento,
                    documento.ValorMetadataPrincipal, documento.NU_IMAGENS, documento.DT_CRIACAO.ToString("dd/MM/yyyy HH:mm")
                },
                string.Format("{0}_{1:ddMMyyyyHHmmss}.xlsx", nome, DateTime.Now));
        }

        /// <summary>
        /// args[0] is the document code, args[1] the row after which its attachments are shown,
        /// one level deeper.
        /// </summary>
        public static void GerarFilhos(ObservableCollection<TB_DOCUMENTOS> lista, object args, IDocumentoService documentoService)
        {
            object[] parametros = args as object[];
            if (parametros == null || lista == null)
                return;

            long coDocumento = Convert.ToInt64(parametros[0]);
            int indice = Convert.ToInt32(parametros[1]);
            TB_DOCUMENTOS pai = lista.FirstOrDefault(d => d.CO_SEQ_DOCUMENTO == coDocumento);
            if (pai == null)
                return;

            TB_DOCUMENTOS carregado = documentoService.Load(new POCO.Pesquisa.Documento { Codigo = coDocumento },
                new ObservableCollection<string> { "TB_DOCUMENTOS_FILHOS.VW_PRODUTO_TIPO_DOCUMENTO", "TB_DOCUMENTOS_FILHOS.RL_DOCUMENTO_METADATA" });
            if (carregado == null)
                return;

            foreach (TB_DOCUMENTOS filho in carregado.TB_DOCUMENTOS_FILHOS.Where(f => !lista.Any(d => d.CO_SEQ_DOCUMENTO == f.CO_SEQ_DOCUMENTO)))
            {
                filho.Level = pai.Level + 1;
                filho.PermissaoAcesso = pai.PermissaoAcesso;
                indice = Math.Min(indice + 1, lista.Count);
                lista.Insert(indice, filho);
            }
        }

        /// <summary>
        /// args[0] is the document code, args[1] its level; its attachments, and theirs, leave the
        /// grid.
        /// </summary>
        public static void RemoverFilhos(ObservableCollection<TB_DOCUMENTOS> lista, object args)
        {
            object[] parametros = args as object[];
            if (parametros == null || lista == null)
                return;

            long coDocumento = Convert.ToInt64(parametros[0]);
            foreach (TB_DOCUMENTOS filho in lista.Where(d => d.CO_DOCUMENTO_PAI == coDocumento).ToList())
            {
                RemoverFilhos(lista, new object[] { filho.CO_SEQ_DOCUMENTO, filho.Level });
                lista.Remove(filho);
            }
        }
    }
}
