/*
 * One history entry as a row of the history grids, which build their columns from these
 * properties: when, who, which document or pouch, which field (a metadata or a data dictionary
 * field), the old and new values and the reason.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class HistoricoGrideVO
    {
        public HistoricoGrideVO(TB_HISTORICO historico)
        {
            Data = historico.DT_ALTERACAO;
            Usuario = historico.VW_USUARIO != null ? historico.VW_USUARIO.DS_NOME : null;
            Documento = historico.TB_DOCUMENTOS != null ? historico.TB_DOCUMENTOS.NUMERO_FORMATADO : null;
            Malote = historico.TB_MALOTES != null ? historico.TB_MALOTES.NUMERO_FORMATADO : null;
            if (historico.RL_DOCUMENTO_METADATA != null && historico.RL_DOCUMENTO_METADATA.VW_TIPO_METADATA != null)
                Campo = historico.RL_DOCUMENTO_METADATA.VW_TIPO_METADATA.DS_DESCRICAO;
            else if (historico.TB_DICIONARIO_DADOS != null)
                Campo = historico.TB_DICIONARIO_DADOS.DS_CAMPO;
            ValorAntigo = historico.TX_ANTIGO;
            ValorNovo = historico.TX_NOVO;
            Motivo = historico.DS_MOTIVO;
        }

        public DateTime Data { get; private set; }
        public string Usuario { get; private set; }
        public string Documento { get; private set; }
        public string Malote { get; private set; }
        public string Campo { get; private set; }
        public string ValorAntigo { get; private set; }
        public string ValorNovo { get; private set; }
        public string Motivo { get; private set; }
    }
}
