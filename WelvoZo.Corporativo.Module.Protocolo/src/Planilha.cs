using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using C1.WPF.Excel;

namespace WelvoZo.Corporativo.Module.Protocolo
{
    /// <summary>
    /// The Excel export of the module's searches (documents, groups, loans): a header row, then
    /// one row per item with the values its columns give, saved under the given file name in the
    /// temporary folder and opened.
    /// </summary>
    internal static class Planilha
    {
        public static string Exportar<T>(IEnumerable<T> itens, string[] cabecalho, Func<T, object[]> colunas, string nomeArquivo)
        {
            C1XLBook livro = new C1XLBook();
            XLSheet planilha = livro.Sheets[0];
            for (int coluna = 0; coluna < cabecalho.Length; coluna++)
                planilha[0, coluna].Value = cabecalho[coluna];

            int linha = 1;
            foreach (T item in itens)
            {
                object[] valores = colunas(item);
                for (int coluna = 0; coluna < valores.Length; coluna++)
                    planilha[linha, coluna].Value = valores[coluna];
                linha++;
            }

            string caminho = Path.Combine(Path.GetTempPath(), nomeArquivo);
            livro.Save(caminho);
            Process.Start(caminho);
            return caminho;
        }
    }
}
