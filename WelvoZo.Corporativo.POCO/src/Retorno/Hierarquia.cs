/*
 * Models one node of a tree in which documents, groupers and envelopes (malotes) nest inside each
 * other, linked through Pai and Filhos. A node wraps a document-to-group link, a group-to-group
 * link or an envelope, and most computed members check these in the order document, grouper,
 * envelope. Inversa flips which side of a link the node stands for, and IsAgrupadorFilho decides
 * whether group-link dates are shown. The computed members have empty setters, so any value
 * written to them, including on deserialization, is dropped and derived again from the wrapped
 * entities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    /// <summary>
    /// IsReference lets the shared Pai and Filhos references serialize as references, so the
    /// parent-child cycle does not recurse forever.
    /// </summary>
    [Serializable,
      DataContractAttribute(IsReference = true),
      KnownType(typeof(Hierarquia)),
      KnownType(typeof(RL_DOC_GRUPO)),
      KnownType(typeof(RL_AGRUPADOR_AGRUPADOR)),
      KnownType(typeof(TB_DOCUMENTOS)),
      KnownType(typeof(TB_AGRUPADOR))]
    public class Hierarquia
    {
        /// <summary>
        /// When set, a group-to-group link yields its parent grouper, and a document link on a node
        /// that has a parent hides its document.
        /// </summary>
        [DataMemberAttribute]
        public Boolean Inversa { get; set; }
        [DataMemberAttribute]
        public RL_DOC_GRUPO RL_DOC_GRUPO { get; set; }
        [DataMemberAttribute]
        public RL_AGRUPADOR_AGRUPADOR RL_AGRUPADOR_AGRUPADOR { get; set; }
        [DataMemberAttribute]
        public List<Hierarquia> Filhos { get; set; }
        [DataMemberAttribute]
        public Hierarquia Pai { get; set; }
        /// <summary>
        /// Null means the group-to-group link's entry and removal dates are reported; any non-null
        /// value, true or false, suppresses them.
        /// </summary>
        [DataMemberAttribute]
        public Boolean? IsAgrupadorFilho { get; set; }
        [DataMemberAttribute]
        public bool ControleDataRemocao { get; set; }
        [DataMemberAttribute]
        public bool ControleMetadataRelacionamento { get; set; }
        [DataMemberAttribute]
        public bool ControleMetadataFilhoRelacionamento { get; set; }
        [DataMemberAttribute]
        public string DescricaoMetadataFilho { get; set; }
        /// <summary>
        /// Envelope source, used only when neither link gives a document or a grouper.
        /// </summary>
        [DataMemberAttribute]
        public TB_MALOTES TB_MALOTES { get; set; }
        [DataMemberAttribute]
        public int CodigoGrupoGrupo { get; set; }
        [DataMemberAttribute]
        public Int64 CodigoDocumentoGrupo { get; set; }
        [DataMemberAttribute]
        public int CodigoGrupoPai { get; set; }
        [DataMemberAttribute]
        public int CodigoGrupoFilho { get; set; }
        [DataMemberAttribute]
        public string DescricaoMetadataGrupo { get; set; }
        [DataMemberAttribute]
        public string NumeroFormatadoGrupo { get; set; }
        [DataMemberAttribute]
        public string TipoAgrupadorGrupo { get; set; }
        [DataMemberAttribute]
        public string UnidadeOrigemGrupo { get; set; }
        [DataMemberAttribute]
        public DateTime? DataEntradaGrupo { get; set; }
        [DataMemberAttribute]
        public DateTime? DataRemocaoGrupo { get; set; }
        

        /// <summary>
        /// Document from the document link, hidden (null) when the node has a parent and Inversa is
        /// set. For example, Pai set with Inversa true gives null, while Pai null gives the
        /// document whatever Inversa is.
        /// </summary>
        [DataMemberAttribute]
        public TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get
            {
                if (RL_DOC_GRUPO != null)
                {
                    return ((Pai == null || !this.Inversa) ? RL_DOC_GRUPO.TB_DOCUMENTOS : null);
                }
                else return null;
            }
            set { }
        }
        [DataMemberAttribute]
        public TB_AGRUPADOR TB_AGRUPADOR
        {
            // A document link wins and returns its grouper even when its document is hidden. For a
            // group-to-group link, Inversa picks TB_AGRUPADOR_PAI, and otherwise
            // TB_AGRUPADOR_FILHO is used.
            get 
            {
                if (RL_DOC_GRUPO != null)
                {
                    return RL_DOC_GRUPO.TB_AGRUPADOR;
                }
                else
                    if (RL_AGRUPADOR_AGRUPADOR != null)
                    {
                        return Inversa ? RL_AGRUPADOR_AGRUPADOR.TB_AGRUPADOR_PAI : RL_AGRUPADOR_AGRUPADOR.TB_AGRUPADOR_FILHO;
                    }
                return null;
            }
            set { }
        }

        [DataMemberAttribute]
        public string NumeroFormatado
        {
            get {
                // A document link reports the document's number unless the document is hidden, in
                // which case the link's grouper number shows instead.
                if (TB_DOCUMENTOS != null)
                {
                    return TB_DOCUMENTOS.NUMERO_FORMATADO;
                }
                else if (TB_AGRUPADOR != null)
                {
                    return TB_AGRUPADOR.NUMERO_FORMATADO;
                }
                else if (TB_MALOTES != null)
                {
                    return TB_MALOTES.NUMERO_FORMATADO;
                }
                return null; 
            }
            set { }
        }

        [DataMemberAttribute]
        public string TipoAgrupador
        {
            get {
                if (TB_DOCUMENTOS != null)
                {
                    return "Documento";
                }
                // A grouper without a type row falls through to the envelope check and then to
                // null, rather than yielding an empty type.
                if (TB_AGRUPADOR != null && TB_AGRUPADOR.TA_TIPO_GRUPO != null)
                {
                    return TB_AGRUPADOR.TA_TIPO_GRUPO.DS_DESCRICAO;
                }
                if (TB_MALOTES != null)
                {
                    return "Envelope";
                }
                return null;
            }
            set { }
        }

        [DataMemberAttribute]
        public string UnidadeOrigem
        {
            get 
            {
                // A source that is present but lacks its unit view yields the five-asterisk
                // placeholder, while no source at all yields null. For envelopes, the unit is
                // reached through the malote's shipment record.
                if (TB_DOCUMENTOS != null)
                {
                    return TB_DOCUMENTOS.VW_UNIDADE_ORIGEM == null ? "*****" : TB_DOCUMENTOS.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
                }
                if (TB_AGRUPADOR != null)
                {
                    return TB_AGRUPADOR.VW_UNIDADE == null ? "*****" : TB_AGRUPADOR.VW_UNIDADE.DS_NOME_UNIDADE;
                }
                if (TB_MALOTES != null)
                {
                    return TB_MALOTES.TB_MALOTE_ENVIO == null || TB_MALOTES.TB_MALOTE_ENVIO.VW_UNIDADE_ORIGEM == null ? "*****" : TB_MALOTES.TB_MALOTE_ENVIO.VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
                }
                return null;
            }
            set { }
        }

        [DataMemberAttribute]
        public DateTime? DataEntrada
        {
            get 
            {
                // TB_DOCUMENTOS is already null when a parent exists and Inversa is set, so this
                // branch fires only for a root node flagged Inversa.
                if (TB_DOCUMENTOS != null && Inversa) //se for inversa quer dizer que o doc está como filho de algo
                {
                    return null;
                }

                // A document link counts only with a positive CO_GRUPO; otherwise the checks below
                // run.
                if (RL_DOC_GRUPO != null && RL_DOC_GRUPO.CO_GRUPO > 0)
                {
                    return RL_DOC_GRUPO.DT_ENTRADA;
                }
                if (RL_AGRUPADOR_AGRUPADOR != null && IsAgrupadorFilho == null) //se for nulo quer dizer que o agrupador não está como filho de algo 
                {
                    return RL_AGRUPADOR_AGRUPADOR.DT_ENTRADA;
                }
                if (TB_MALOTES != null)
                {
                   // An envelope enters on its last top-level exit step (action "S" with no parent
                   // step). LastOrDefault follows the collection's order, and without such a step
                   // the date is null.
                   TB_TRAMITE saidaTramite =  TB_MALOTES.TB_TRAMITE.LastOrDefault(p => p.ST_TIPO_ACAO == "S" && p.CO_TRAMITE_PAI == null);
                   if (saidaTramite == null)
                       return null;
                   return saidaTramite.DT_TRAMITE;
                }
                return null;
            }
            set { }
        }

        /// <summary>
        /// Fallback removal date, consulted only for an envelope that has an exit step but no
        /// matching entry step.
        /// </summary>
        [DataMemberAttribute]
        public DateTime? CustomDataRemocao { get; set; }

        [DataMemberAttribute]
        public DateTime? DataRemocao
        {
            get
            {
                if (TB_DOCUMENTOS != null && Inversa) //se for inversa quer dizer que o doc está como filho de algo
                {
                    return null;
                }
                // Unlike DataEntrada, the document link's removal date is returned without
                // checking CO_GRUPO.
                if (RL_DOC_GRUPO != null)
                {
                    return RL_DOC_GRUPO.DT_REMOCAO;
                }
                if (RL_AGRUPADOR_AGRUPADOR != null && IsAgrupadorFilho == null) //se for nulo quer dizer que o agrupador não está como filho de algo 
                {
                    return RL_AGRUPADOR_AGRUPADOR.DT_REMOCAO;
                }
                if (TB_MALOTES != null)
                {
                    // se existe uma saida antes da entrada na agencia, é por que o malote foi para outra agencia
                    TB_TRAMITE tramiteSaida = TB_MALOTES.TB_TRAMITE.LastOrDefault(p => p.ST_TIPO_ACAO == "S" && p.CO_TRAMITE_PAI == null);
                    if (tramiteSaida != null)
                    {
                        // Looks for an entry step ("E") that is a child of that exit and reaches
                        // the same destination unit; its date wins over CustomDataRemocao. With no
                        // exit step at all, the result is null even if CustomDataRemocao is set.
                        TB_TRAMITE entradaMalote = TB_MALOTES.TB_TRAMITE.LastOrDefault(p => p.CO_TRAMITE_PAI == tramiteSaida.CO_SEQ_TRAMITE && p.ST_TIPO_ACAO == "E" && p.CO_UNIDADE_DESTINO == tramiteSaida.CO_UNIDADE_DESTINO);
                        if (entradaMalote != null)
                            return entradaMalote.DT_TRAMITE;
                        if (CustomDataRemocao != null)
                            return CustomDataRemocao;
                    }
                    return null;
                }
                else return null;
            }
            set { }
        }
        [DataMemberAttribute]
        public string DescricaoMetadata
        {
            get 
            {
                // Documents use their principal metadata value; envelopes, and groupers with no
                // matching row, give null.
                if (TB_DOCUMENTOS != null)
                {
                    return TB_DOCUMENTOS.ValorMetadataPrincipal;
                }

                if (TB_AGRUPADOR != null)
                {
                    // Checks for a principal, active relationship metadata row before taking the
                    // first; content falls back from text to number to date, and is null when all
                    // three are empty.
                    if (TB_AGRUPADOR.VW_GRUPO_DADOS_METADATA.Any(p => p.ST_ATIVO && p.ST_RELACIONAMENTO && p.ST_PRINCIPAL))
                    {
                        var metadata = TB_AGRUPADOR.VW_GRUPO_DADOS_METADATA.First(p => p.ST_ATIVO && p.ST_RELACIONAMENTO && p.ST_PRINCIPAL);
                        if (string.IsNullOrEmpty(metadata.DS_CONTEUDO))
                        {
                            // Numbers use the current culture's default ToString, and dates use
                            // the fixed two-digit day/month, four-digit year pattern.
                            if (!metadata.NU_CONTEUDO.HasValue)
                                return metadata.DT_CONTEUDO.HasValue ? metadata.DT_CONTEUDO.Value.ToString("dd/MM/yyyy") : null;
                            else return metadata.NU_CONTEUDO.Value.ToString();
                        }
                        else return metadata.DS_CONTEUDO;
                    }
                }
                return null;
            }
            set { }
        }
        [DataMemberAttribute]
        public int Level
        {
            get
            {
                // Level is 1 only for a group-to-group link; document links and envelope nodes are
                // 0.
                if (RL_DOC_GRUPO != null)
                {
                    return 0;
                }
                else if (RL_AGRUPADOR_AGRUPADOR != null)
                {
                    return 1;
                }
                else
                    return 0;
            }
            set { }
        }

        /// <summary>
        /// Stored as given; nothing here keeps it in step with Filhos.
        /// </summary>
        [DataMemberAttribute]
        public int QuantidadeFilho { get; set; }

        /// <summary>
        /// Stored as given and independent of the computed Level.
        /// </summary>
        [DataMemberAttribute]
        public int LevelHierarquia { get; set; }
    }
}
