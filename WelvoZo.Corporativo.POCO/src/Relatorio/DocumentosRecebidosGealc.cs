/*
 * Turns the rows of a received-documents query into one chart entry that sets a current period
 * against the previous year. The unit, period and count come from the first row, and the
 * prior-year period and count come from the last row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Relatorio
{
    public class DocumentosRecebidosGealc
    {

        [DataMemberAttribute]
        public string Gealc { get; set; }
        [DataMemberAttribute]
        public string Período { get; set; }
        [DataMemberAttribute]
        public string PeríodoAnoAnterior { get; set; }

        [DataMemberAttribute]
        public int? QtdeDocumentosRecebidos { get; set; }
        [DataMemberAttribute]
        public int? QtdeDocumentosRecebidosAnoAnterior { get; set; }
        /// <summary>
        /// Retorna o resultado da procedure para gerar o gráfico de Documentos Recebidos/Geacl
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static DocumentosRecebidosGealc GetMalotesDistribuidosMensal(IEnumerable<DocumentosRecebidosGealc_Result> result)
        {
            // Needs at least one row, because First on an empty sequence throws. With a single
            // row, both halves of the comparison come from that same row. A null count becomes 0,
            // so the counts here are never null.
            return new DocumentosRecebidosGealc()
            {
                Gealc = result.First().UNIDADE,
                Período = result.First().DATA,
                QtdeDocumentosRecebidos = result.First().DOCUMENTOS_RECEBIDOS == null ? 0 : result.First().DOCUMENTOS_RECEBIDOS,
                PeríodoAnoAnterior = result.Last().DATA,
                QtdeDocumentosRecebidosAnoAnterior = result.Last().DOCUMENTOS_RECEBIDOS == null ? 0 :  result.Last().DOCUMENTOS_RECEBIDOS
                
            };
        }
    }
}
