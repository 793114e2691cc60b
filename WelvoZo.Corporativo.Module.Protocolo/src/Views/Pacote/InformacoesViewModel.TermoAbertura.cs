using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using System.ComponentModel.Composition;
using C1.WPF.Pdf;
using WelvoZo.Corporativo.POCO;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Windows.Media;
using WelvoZo.Library.Exceptions;
using Pen = C1.WPF.Pdf.Pen;
namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    public partial class InformacoesViewModel : EditarAgrupadorViewModelBase
    {
         /// <summary>
         /// Builds the A4 opening page of a microfilm into _pdfTermoAbertura, replacing any earlier
         /// document. All positions are absolute page coordinates. Text and images are drawn in
         /// call order, so a later call paints over an earlier one where they overlap.
         /// </summary>
         private void BuildOpenAgreement()
        {
            _pdfTermoAbertura = new C1PdfDocument(PaperKind.A4);
            // Rect is a struct, so each copy of PageRectangle can be moved on its own. Changing X
            // and Y shifts the origin but keeps the full page width and height, so text is clipped
            // only by the page, not by a box.
            Rect doc = _pdfTermoAbertura.PageRectangle;
            doc.X = 10;   //sets left property of rectangle
            doc.Y = 10;    //sets top property of rectangle

            Rect ent = _pdfTermoAbertura.PageRectangle;   //gets rectangle

            // Start of the right-hand header block, right of the divider drawn at x = 230.
            ent.X = 310;   //sets left property of rectangle
            ent.Y = 15;

            WriteableBitmap TheLogo = new WriteableBitmap(new BitmapImage(new Uri(@"pack://application:,,,/WelvoZo.Corporativo.Infrastructure;component/Resources/logo-welvozo.png")));
            _pdfTermoAbertura.DrawImage(TheLogo, doc, ContentAlignment.TopLeft, Stretch.None);
                        //Linhas

            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 9.5), new System.Windows.Point(580, 9.5));

            // These horizontal rules mark the bands: header (10–90), title (90–138), date
            // (138–158) and body (158–830).
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 90), new System.Windows.Point(580, 90));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 138), new System.Windows.Point(580, 138));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 158), new System.Windows.Point(580, 158));

            // Signature rules for the two signers. The signature images and names below are placed
            // to sit on them at about y = 580 and y = 785.
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(40, 580), new System.Windows.Point(280, 580));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(40, 785), new System.Windows.Point(280, 785));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 830), new System.Windows.Point(580, 830));

            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(15, 10), new System.Windows.Point(15, 830));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(230, 10), new System.Windows.Point(230, 90));
            // Splits the body into the left column (legal text and signatures) and the right
            // column (film summary from x = 310).
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(300, 158), new System.Windows.Point(300, 830));
            _pdfTermoAbertura.DrawLine(new Pen(Colors.Black, 1), new System.Windows.Point(580, 10), new System.Windows.Point(580, 830));

            _pdfTermoAbertura.DrawString("SIGED.", new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, ent);
            // Each header line moves X back and forth to centre it roughly over the column. For
            // example, 310 − 50 = 260 for the address line, then back to 310, then 310 − 55 = 255
            // for the phone line, since line lengths differ.
            ent.X = ent.X - 50;
            ent.Y = ent.Y + 20;
            _pdfTermoAbertura.DrawString("Rua Exemplo 100 Bloco A 2º Andar", new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, ent);
            ent.X = ent.X + 50;
            ent.Y = ent.Y + 20;
            _pdfTermoAbertura.DrawString("Cidade Exemplo UF CEP 00.000-000", new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, ent);
            ent.X = ent.X - 55;
            ent.Y = ent.Y + 20;
            _pdfTermoAbertura.DrawString("PABX  55 00 0000 0000       FAX 55 00 0000 0001", new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, ent);
            
                   Rect doc1 = _pdfTermoAbertura.PageRectangle;   //gets rectangle
            doc1.X = 195;   //sets left property of rectangle
            doc1.Y = 95;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("IMAGEM DE ABERTURA", new Font("ARIAL", 16, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 150; //sets left property of rectangle
            doc1.Y = 120;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("DETENTORA DOS DOCUMENTOS: EMPRESA CLIENTE S.A", new Font("ARIAL", 10, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 170; //sets left property of rectangle
            doc1.Y = 140;    //sets top property of rectangle
            // Uses the machine's current local date at generation time, not any date stored on the
            // grouping.
            _pdfTermoAbertura.DrawString(String.Format("INÍCIO DA MICROFILMAGEM EM: {0}", System.DateTime.Now.ToString("dd/MM/yyyy")), new Font("ARIAL", 11, PdfFontStyle.Regular), Colors.Black, doc1);

            doc1.X = 90; //sets left property of rectangle
            doc1.Y = 190;    //sets top property of rectangle

            // The film number comes from the metadata whose final description is exactly "No.
            // MICROFILME". A null NU_CONTEUDO formats as an empty string, giving "FILME n º:
            // /2024"-style output with the current year.
            long? num_Micro=Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(m=>m.ITipoMetadata.DescricaoFinal.Equals("No. MICROFILME")).NU_CONTEUDO;
            // The year after the slash is the current year, so regenerating in a new year changes
            // the printed film number.
            _pdfTermoAbertura.DrawString(String.Format("FILME n º: {0}/{1}",num_Micro,System.DateTime.Now.Year), new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, doc1);

             doc1.X = 55; //sets left property of rectangle
            doc1.Y = 250;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("SIGED.", new Font("ARIAL", 14, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 65; //sets left property of rectangle
            doc1.Y = 280;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("REG. DEFINITIVO MIN. JUSTIÇA \nPORTARIA Nº 92 DE 14/12/1998 ", new Font("ARIAL", 12, PdfFontStyle.Bold), Colors.Black, doc1);


            doc1.X = 130; //sets left property of rectangle
            doc1.Y = 350;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("TERMO", new Font("ARIAL",13, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 60; //sets left property of rectangle
            doc1.Y = 390;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString(" A  DOCUMENTAÇÃO   CONSTANTE", new Font("ARIAL", 12, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 40; //sets left property of rectangle
            doc1.Y = 405;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("DESTE FILME FOI SUBMETIDA À PREVIA \nPREPARAÇÃO  E  ORGANIZAÇÃO  SOB \nORIENTAÇÃO  DO  DETENTOR  DA  MESMA, \nSENDO  A  MICROFILMAGEM   REALIZADA \nCOM  OBSERVÂNCIA  DAS  NORMAS \nTÉCNICAS  EXIGIDAS  PARA  A  FIEL \nREPRODUÇÃO EM TODOS OS DETALHES.", new Font("ARIAL", 12, PdfFontStyle.Bold), Colors.Black, doc1);

            doc1.X = 60; //sets left property of rectangle
            // This position is for the first signer's name. The signature image is drawn first, so
            // the name text that follows is painted over it.
            doc1.Y = 590; //sets top property of rectangle
            Rect doc2 = _pdfTermoAbertura.PageRectangle; 
            doc2.X = 70;   //sets left property of rectangle
            doc2.Y = 518;    //sets top property of rectangle
            WriteableBitmap assinaturaResponsavel = new WriteableBitmap(new BitmapImage(new Uri(@"pack://application:,,,/WelvoZo.Corporativo.Infrastructure;component/Resources/assinatura-responsavel-documentacao.png")));
            _pdfTermoAbertura.DrawImage(assinaturaResponsavel, doc2, ContentAlignment.TopLeft, Stretch.None);
            _pdfTermoAbertura.DrawString("Maria Exemplo da Silva", new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 75; //sets left property of rectangle
            doc1.Y = 610;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("Responsavel pela Documentação", new Font("ARIAL", 10, PdfFontStyle.Bold), Colors.Black, doc1);

            doc1.X = 85; //sets left property of rectangle
            doc1.Y = 790;    //sets top property of rectangle
            doc2.X = 50;   //sets left property of rectangle
            doc2.Y = 735;    //sets top property of rectangle
            WriteableBitmap assinatura = new WriteableBitmap(new BitmapImage(new Uri(@"pack://application:,,,/WelvoZo.Corporativo.Infrastructure;component/Resources/assinatura.png")));
            _pdfTermoAbertura.DrawImage(assinatura, doc2, ContentAlignment.TopLeft, Stretch.None);
            _pdfTermoAbertura.DrawString("Joana Modelo Souza", new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 75; //sets left property of rectangle
            doc1.Y = 810;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("Responsavel pela Microfilmagem", new Font("ARIAL", 10, PdfFontStyle.Bold), Colors.Black, doc1);

            doc1.X = 310; //sets left property of rectangle
            doc1.Y = 160;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("RESUMO DO FILME:", new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 310; //sets left property of rectangle
            doc1.Y = 200;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString("Este filme contém: ", new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 310; //sets left property of rectangle
            doc1.Y = 240;    //sets top property of rectangle

            String TipoProduto = (Agrupador.RL_AGRUPADOR_METADATA.Where(p => p.ITipoMetadata.DescricaoFinal.Equals("Produto - Tipo de Documento")).Select(p => p.DS_CONTEUDO).FirstOrDefault() ?? "-").ToUpper();

            // Wraps the document type when it exceeds 42 characters. Only the first overflow
            // inserts a line break. After that every word is appended with a space, so the result
            // has at most two lines and the second can run past 42. For example, with 30
            // characters so far and a 15-character word, 45 > 42 triggers the break. The check
            // uses the whole accumulated length, first line included.
            if (TipoProduto.Length > 42)
            {
                string newString = null;
                // Splitting on single spaces keeps empty entries for double spaces, and these are
                // rejoined as extra spaces.
                string[] split = TipoProduto.Split(' ');
                // First word must be counted.
                newString = split[0];
                // Look at other words.
                for (int i = 1; i < split.Length; i++)
                {
                    // If considering this word would cross the threshold, append a newline.
                    if ((newString.Length + split[i].Length) > 42)
                    {
                        if (!newString.Contains("\n"))
                        {
                            newString = newString + " \n" + split[i];
                        }
                        else
                        {
                            newString = newString + " " + split[i];
                        }
                    }
                    // Otherwise, append a space, and this word.
                    else
                    {
                        newString = newString + " " + split[i];
                    }
                }

                _pdfTermoAbertura.DrawString(newString, new Font("ARIAL", 10, PdfFontStyle.Bold), Colors.Black, doc1);
            }
            else
            {
                _pdfTermoAbertura.DrawString(TipoProduto, new Font("ARIAL", 10, PdfFontStyle.Bold), Colors.Black, doc1);
            }

            doc1.X = 310; //sets left property of rectangle
            doc1.Y = 300;    //sets top property of rectangle
            int CaixaInicial = 0;

            // The starting box is the earliest-entered child grouping (by DT_ENTRADA) that has not
            // been removed. CaixaInicial stays 0 when the list is null, empty or all removed, and
            // 0 prints "-" for both box and package.
            if(this.Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS != null)
            {
                if (this.Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS.Any(rl => rl.DT_REMOCAO == null))
                {
                   CaixaInicial=this.Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(rl => rl.DT_REMOCAO == null).OrderBy( a=> a.DT_ENTRADA ).First().CO_GRUPO_FILHO;
                }
            }
            else
            {
                CaixaInicial = 0;
            }

            String numCxa = String.Empty;
            String numPac = String.Empty;

            if(CaixaInicial > 0)
            {
                // Loads the box with its child relations and their child groupings included, so
                // the first package's number can be read. The local Agrupador hides the property
                // of the same name only inside this block.
                TB_AGRUPADOR Agrupador = this._agrupadorService.Load(new POCO.Pesquisa.Agrupador() { Codigo = CaixaInicial }, new System.Collections.ObjectModel.ObservableCollection<string>() { "RL_AGRUPADOR_AGRUPADOR_FILHOS.TB_AGRUPADOR_FILHO" });
                numCxa = Agrupador.NUMERO_FORMATADO;

                if (Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS != null && Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS.Any(rl => rl.DT_REMOCAO == null))
                {
                    // The first package is the box's earliest-entered active child, using the same
                    // rule as for the box.
                    numPac = Agrupador.RL_AGRUPADOR_AGRUPADOR_FILHOS.Where(rl => rl.DT_REMOCAO == null).OrderBy(r => r.DT_ENTRADA).FirstOrDefault().TB_AGRUPADOR_FILHO.NUMERO_FORMATADO;
                }
                else
                {
                    numPac = "-";
                }
            }
            else
            {
                numCxa = "-";
                numPac = "-";
            }
            // Formatted numbers longer than 2 characters lose their first two characters. For
            // example, "010045" prints as "0045". "-" and short values print unchanged.
            _pdfTermoAbertura.DrawString(String.Format("Documentos ordenados por caixas e pacotes \niniciando na Caixa:{0} \nPacote:{1} e finalizado \nconforme descrito no termo de encerramento.", numCxa.Length > 2 ? numCxa.Remove(0, 2) : numCxa, numPac.Length > 2 ? numPac.Remove(0, 2) : numPac), new Font("ARIAL", 13, PdfFontStyle.Regular), Colors.Black, doc1);

            String TipoMaquina = Agrupador.RL_AGRUPADOR_METADATA.Where(tm => tm.ITipoMetadata.DescricaoFinal.Equals("Tipo da Maquina")).FirstOrDefault().DS_CONTEUDO;

            // A missing machine type prints as "-". A missing reduction or unit is not
            // substituted, and a null value formats as an empty string after the label.
            if (TipoMaquina == null)
            {
                TipoMaquina = "-";
            }
            doc1.X = 320; //sets left property of rectangle
            doc1.Y = 500;    //sets top property of rectangle
            _pdfTermoAbertura.DrawString(String.Format("MÁQUINA: {0}",TipoMaquina), new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 320; //sets left property of rectangle
            doc1.Y = 525;    //sets top property of rectangle

            string Reducao = Agrupador.RL_AGRUPADOR_METADATA.Where(r => r.ITipoMetadata.DescricaoFinal.Equals("Redução")).FirstOrDefault().DS_CONTEUDO;
            _pdfTermoAbertura.DrawString(String.Format("REDUÇÃO: {0}", Reducao), new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);

            doc1.X = 398; //sets left property of rectangle
            doc1.Y = 525;    //sets top property of rectangle
            // Drawn separately at x = 398 on the reduction line so the "X" appears after the
            // reduction value, for example "REDUÇÃO: 24" then "X".
            _pdfTermoAbertura.DrawString("X", new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);

            doc1.X = 320; //sets left property of rectangle
            doc1.Y = 550;    //sets top property of rectangle
            String Num_Maquina = Agrupador.RL_AGRUPADOR_METADATA.Where(r => r.ITipoMetadata.DescricaoFinal.Equals("No. Máquina")).FirstOrDefault().DS_CONTEUDO;
            _pdfTermoAbertura.DrawString(String.Format("UNIDADE: {0}", Num_Maquina), new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
            doc1.X = 320; //sets left property of rectangle
            doc1.Y = 575;    //sets top property of rectangle


            // The operator is the first active metadata whose description contains "OPERADOR" in
            // any letter case. If none is active, no operator line is drawn. An empty value prints
            // "*****".
            if (Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.ITipoMetadata.DescricaoFinal.ToUpper().Contains("OPERADOR") && p.ST_ATIVO))
            {
                String operador = Agrupador.RL_AGRUPADOR_METADATA.First(p => p.ITipoMetadata.DescricaoFinal.ToUpper().Contains("OPERADOR") && p.ST_ATIVO).DS_CONTEUDO;

                 string txt = String.Format("OPERADOR: {0}",String.IsNullOrEmpty(operador) ? "*****" : operador.ToUpper());
                    // Same two-line wrap as the document type, with a 35-character limit to fit
                    // the narrower text at font size 11 starting at x = 320.
                    if (txt.Length > 35)
                    {
                        string newString = null;
                        string[] split = txt.Split(' ');
                        // First word must be counted.
                        newString = split[0];
                        // Look at other words.
                        for (int i = 1; i < split.Length; i++)
                        {
                            // If considering this word would cross the threshold, append a newline.
                            if ((newString.Length + split[i].Length) > 35)
                            {
                                if (!newString.Contains("\n"))
                                {
                                    newString = newString + " \n" + split[i];
                                }
                                else
                                {
                                    newString = newString + " " + split[i];
                                }
                            }
                            // Otherwise, append a space, and this word.
                            else
                            {
                                newString = newString + " " + split[i];
                            }
                        }
                        _pdfTermoAbertura.DrawString(newString, new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
                    }
                    else
                    {
                        _pdfTermoAbertura.DrawString(txt, new Font("ARIAL", 11, PdfFontStyle.Bold), Colors.Black, doc1);
                    }
               }

            doc1.X = 320; //sets left property of rectangle
            doc1.Y = 780;  

            var objListaMIDIA = _agrupadorService.FilterNotPaged(new POCO.Pesquisa.Agrupador() { TipoGrupo = POCO.Enums.TipoGrupo.Midia }, null);

            // Keeps the two highest CO_SEQ_GRUPO values among all media groupings, in descending
            // order.
            var midias = objListaMIDIA.OrderByDescending(t => t.CO_SEQ_GRUPO).Select(s => s.CO_SEQ_GRUPO).Take(2).ToList();

        }
  }
}
