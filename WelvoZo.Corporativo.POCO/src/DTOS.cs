/*
 * Defines data-contract row types that carry query column values to the rest of the program. Most
 * members are plain auto-properties, and Nullable types let a missing value stay null. Two types,
 * ConsultaDocumentoEmprestimo_Result and FiltraDocsProcTOB, build a display text named
 * NUMERO_FORMATADO from a document code and the digits returned by PocoUtil.CapturarDigito; the
 * first rebuilds it on every read and the second caches it. ConsultaDocumentoEmprestimo_Result
 * links to a parent and to a child collection of its own type, which forms a tree. LOG_BAIRRO
 * holds a locality number beside a locality reference and drops the reference when the number
 * moves away from it; no other setter touches a second member, so setting a parent does not add
 * the row to that parent's children.
 */
using System;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using WelvoZo.Util.Attributes;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    #region Stored Procedures

    /// <summary>
    /// Single-member row. DATA_FUTURA is nullable, so a missing date is carried as null rather than
    /// as DateTime.MinValue.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class AdicionarDiasUteis_Result
    {
        [DataMember]
        public Nullable<System.DateTime> DATA_FUTURA { get; set; }

    }

    /// <summary>
    /// IsReference keeps object identity when serialized, so the parent/child links below can point
    /// at each other without infinite recursion.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class ConsultaDocumentoEmprestimo_Result
    {
        #region Primitive Properties

        /// <summary>
        /// NUMERO_FORMATADO below is built from this value. When it is null, that property reads as
        /// an empty string whatever ST_LOCALIZACAO holds.
        /// </summary>
        [DataMember]
        public Nullable<long> CO_SEQ_DOCUMENTO { get; set; }

        [DataMember]
        public Nullable<int> CO_PROTIPODOC { get; set; }

        [DataMember]
        public string NO_PRODUTO { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_CRIACAO { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_AUTENTICACAO { get; set; }

        [DataMember]
        public Nullable<int> CO_USUARIO_CADASTRO { get; set; }

        [DataMember]
        public Nullable<int> CO_UNIDADE_CADASTRO { get; set; }

        [DataMember]
        public string DS_UNIDADE_CADASTRO { get; set; }

        [DataMember]
        public Nullable<int> CO_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public string DS_UNIDADE_ORIGEM { get; set; }

        [DataMember]
        public string DS_NOME { get; set; }

        [DataMember]
        public string DS_CPF_CNPJ { get; set; }

        [DataMember]
        public string DS_CAIXA { get; set; }

        [DataMember]
        public string DS_ENDERECAMENTO { get; set; }

        [DataMember]
        public string NU_APOLICE { get; set; }

        [DataMember]
        public string NU_SUBGRUPO { get; set; }

        [DataMember]
        public string NU_CT { get; set; }

        [DataMember]
        public string NU_CERTIFICADO { get; set; }

        [DataMember]
        public string DS_CONSTRUTORA { get; set; }

        [DataMember]
        public string DS_EMPREENDIMENTO { get; set; }

        [DataMember]
        public string NU_SINISTRO { get; set; }

        [DataMember]
        public string NU_PROTOCOLO { get; set; }

        [DataMember]
        public string NU_CONTRATO { get; set; }

        [DataMember]
        public string NU_GRUPO { get; set; }

        [DataMember]
        public string NU_COTA { get; set; }

        [DataMember]
        public Nullable<bool> ST_ORIGINAL { get; set; }

        [DataMember]
        public Nullable<bool> ST_POSSUI_IMAGEM { get; set; }

        [DataMember]
        public string ST_ORIGEM_ENTRADA { get; set; }

        [DataMember]
        public string ST_TIPO_ENTRADA { get; set; }

        [DataMember]
        public Nullable<bool> ST_ATIVO { get; set; }

        [DataMember]
        public Nullable<long> CO_ULTIMO_TRAMITE { get; set; }

        /// <summary>
        /// Set independently of TB_DOCUMENTOS_FILHOS. The class never compares this flag with the
        /// number of items in the collection.
        /// </summary>
        [DataMember]
        public Nullable<bool> POSSUIFILHOS { get; set; }

        [DataMember]
        public Nullable<bool> POSSUIARQUIVO { get; set; }

        [DataMember]
        public Nullable<bool> PERMISSAOACESSO { get; set; }

        /// <summary>
        /// NUMERO_FORMATADO compares this with "2" as an exact, case-sensitive string. A value with
        /// surrounding spaces, or null, therefore selects the plain number form.
        /// </summary>
        [DataMember]
        public string ST_LOCALIZACAO { get; set; }

        /// <summary>
        /// Plain key value. Nothing here ties it to TB_DOCUMENTOS_PAI, so setting one leaves the
        /// other unchanged.
        /// </summary>
        [DataMember]
        public Nullable<long> CO_DOCUMENTO_PAI { get; set; }

        /// <summary>
        /// Not nullable, so it reads 0 until something assigns it.
        /// </summary>
        [DataMember]
        public int NU_ORDEM { get; set; }

        /// <summary>
        /// Not nullable, so it reads false until something assigns it.
        /// </summary>
        [DataMember]
        public bool ST_EXISTE_ENDERECAMENTO { get; set; }

        /// <summary>
        /// The value is rebuilt on every read and overwrites what the setter stored. A stored value
        /// is not used.
        /// </summary>
        [DataMember]
        public string NUMERO_FORMATADO
        {
            get
            {
                // The "DC" form is produced only when CO_SEQ_DOCUMENTO has a value and
                // ST_LOCALIZACAO is "2". For example, 123 becomes "DC000000123-" followed by its
                // check digit.
                if (CO_SEQ_DOCUMENTO.HasValue && ST_LOCALIZACAO == "2")
                {
                    int digito = PocoUtil.CapturarDigito((int)CO_SEQ_DOCUMENTO.Value);
                    // PadLeft fills up to nine characters but never cuts, so a number with more
                    // than nine digits is shown in full. With ST_LOCALIZACAO "2" and
                    // CO_SEQ_DOCUMENTO 45, the text is "DC000000045-" followed by the digit.
                    _nuFormatado = string.Format("DC{0}-{1}", CO_SEQ_DOCUMENTO.ToString().PadLeft(9, '0'), digito);
                }
                else
                {
                    // Otherwise the plain sequence number is returned. A null CO_SEQ_DOCUMENTO
                    // gives an empty string here.
                    _nuFormatado = CO_SEQ_DOCUMENTO.ToString();
                }
                // The getter returns the computed text, so serialization writes that text and not
                // the value last assigned.
                return _nuFormatado;
            }
            // The setter lets the serializer assign the member when it reads a payload. The text
            // it stores is lost at the next read of the property.
            set { _nuFormatado = value; }
        }
        /// <summary>
        /// Only the getter and setter above use this field, as storage for the last result.
        /// </summary>
        private string _nuFormatado;
        /// <summary>
        /// Nothing in this class derives it from the parent chain. It holds whatever value is
        /// assigned, and 0 by default.
        /// </summary>
        [DataMember]
        public int Level { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter never returns null: a missing collection is created empty on first read, even
        /// after null was assigned.
        /// </summary>
        [DataMember]
        public virtual ICollection<ConsultaDocumentoEmprestimo_Result> TB_DOCUMENTOS_FILHOS
        {
            get
            {
                if (_tB_DOCUMENTOS_FILHOS == null)
                {

                    // A List keeps insertion order and allows the same child to be added more than
                    // once.
                    _tB_DOCUMENTOS_FILHOS = new List<ConsultaDocumentoEmprestimo_Result>();
                }
                return _tB_DOCUMENTOS_FILHOS;
            }
            set
            {
                // Assignment is skipped when the same instance is passed, so an existing reference
                // is not replaced by itself.
                if (!ReferenceEquals(_tB_DOCUMENTOS_FILHOS, value))
                {
                    // The assigned collection is stored by reference, so later changes the caller
                    // makes to it are visible here too.
                    _tB_DOCUMENTOS_FILHOS = value;
                }
            }
        }
        private ICollection<ConsultaDocumentoEmprestimo_Result> _tB_DOCUMENTOS_FILHOS;

        /// <summary>
        /// Unlike the child collection, this stays null until it is set, so a root row reads as
        /// null. Setting it does not add this row to the parent's TB_DOCUMENTOS_FILHOS.
        /// </summary>
        [DataMember]
        public virtual ConsultaDocumentoEmprestimo_Result TB_DOCUMENTOS_PAI
        {
            get
            {
                return _tB_DOCUMENTOS_PAI;
            }
            set
            {
                // Assigning the current parent again does nothing. Assigning any other instance,
                // null included, replaces it.
                if (!ReferenceEquals(_tB_DOCUMENTOS_PAI, value))
                {
                    _tB_DOCUMENTOS_PAI = value;
                }
            }
        }
        private ConsultaDocumentoEmprestimo_Result _tB_DOCUMENTOS_PAI;

        #endregion

    }

    /// <summary>
    /// Every member except CO_DOCUMENTO is a string, so each value is carried as text with no
    /// parsing or format check.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class ConsultarDocumentoASE_Result
    {
        [DataMember]
        public Nullable<long> CO_DOCUMENTO { get; set; }

        [DataMember]
        public string CPF_CNPJ_SEGURADO { get; set; }

        [DataMember]
        public string NUMERO_CPF { get; set; }

        [DataMember]
        public string NOME_SEGURADO { get; set; }

        [DataMember]
        public string CEP { get; set; }

        [DataMember]
        public string ENDERECO { get; set; }

        [DataMember]
        public string CIDADE { get; set; }

        [DataMember]
        public string EMAIL { get; set; }

        [DataMember]
        public string TELEFONE_RESIDENCIAL { get; set; }

        [DataMember]
        public string TELEFONE_CELULAR { get; set; }

        [DataMember]
        public string TELEFONE_COMERCIAL { get; set; }

        [DataMember]
        public string CONTRATO { get; set; }

        [DataMember]
        public string NOME_SOLICITANTE { get; set; }

        [DataMember]
        public string RAMO { get; set; }

        [DataMember]
        public string PRODUTO { get; set; }

        [DataMember]
        public string CODIGO_DA_AGENCIA { get; set; }

        [DataMember]
        public string TIPO_SINISTRO { get; set; }

        [DataMember]
        public string TELEFONE_CONJUGE { get; set; }

        [DataMember]
        public string TELEFONE_AGENCIA { get; set; }

        [DataMember]
        public string ESTADO { get; set; }

        [DataMember]
        public string EMAIL_COMERCIAL { get; set; }

        /// <summary>
        /// Held as text rather than DateTime, so its format is whatever the producer wrote, and any
        /// sort on it compares strings.
        /// </summary>
        [DataMember]
        public string DATA_OCORRENCIA_SINISTRO { get; set; }

        [DataMember]
        public string SEGURADORA { get; set; }

        [DataMember]
        public string PONTO_REFERENCIA { get; set; }

        [DataMember]
        public string ENDERECO_IMOVEL { get; set; }

        [DataMember]
        public string TELEFONE_IMOVEL { get; set; }

        [DataMember]
        public string HORARIO_PARA_CONTATO { get; set; }

        [DataMember]
        public string UF_IMOVEL { get; set; }

        [DataMember]
        public string CIDADE_IMOVEL { get; set; }

        [DataMember]
        public string CEP_IMOVEL { get; set; }

        [DataMember]
        public string DESCRICAO_DANOS_IMOVEL { get; set; }

        [DataMember]
        public string AGENCIA_CONTRATO { get; set; }

        [DataMember]
        public string EMAIL_AGENCIA { get; set; }

        [DataMember]
        public string NUMERO_SINISTRO { get; set; }

        [DataMember]
        public string NUMERO_COMUNICANTE { get; set; }

        [DataMember]
        public string NUMERO_IMOVEL { get; set; }

        [DataMember]
        public string BAIRRO_COMUNICANTE { get; set; }

        [DataMember]
        public string BAIRRO_IMOVEL { get; set; }

    }

    public class CONSULTA_DOCUMENTO
    {
        long codDocumento;
    }

    /// <summary>
    /// Each CO_ code has a matching DS_ text member, such as CO_ESTANTE and DS_ESTANTE. The two are
    /// set independently, so nothing checks that they agree.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class DetalharEmprestimoItem_Result
    {
        [DataMember]
        public Nullable<int> CO_EMPRESTIMO { get; set; }

        [DataMember]
        public Nullable<int> CO_EMPRESTIMO_ITEM { get; set; }

        [DataMember]
        public Nullable<long> CO_ITEM { get; set; }

        [DataMember]
        public string ST_TIPO { get; set; }

        [DataMember]
        public Nullable<int> CO_ESTANTE { get; set; }

        [DataMember]
        public Nullable<int> CO_MODULO { get; set; }

        [DataMember]
        public Nullable<int> CO_PRATELEIRA { get; set; }

        [DataMember]
        public Nullable<int> CO_CAIXA { get; set; }

        [DataMember]
        public Nullable<int> CO_CAIXA_ADMINISTRATIVA { get; set; }

        [DataMember]
        public Nullable<int> CO_PACOTE { get; set; }

        [DataMember]
        public string DS_POSICAO { get; set; }

        [DataMember]
        public string DS_PRODUTO { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public string DS_NOME_CAMPO_PRINCIPAL { get; set; }

        [DataMember]
        public string DS_VALOR_CAMPO_PRINCIPAL { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_SOLICITACAO { get; set; }

        [DataMember]
        public Nullable<System.DateTime> DT_VENCIMENTO { get; set; }

        [DataMember]
        public string DS_ESTANTE { get; set; }

        [DataMember]
        public string DS_MODULO { get; set; }

        [DataMember]
        public string DS_PRATELEIRA { get; set; }

        [DataMember]
        public string DS_CAIXA { get; set; }

        [DataMember]
        public string DS_CAIXA_ADMINISTRATIVA { get; set; }

        [DataMember]
        public string DS_ULTIMO_ENDERECAMENTO { get; set; }

        [DataMember]
        public Nullable<int> CO_ULTIMO_GRUPO_PAI { get; set; }

        /// <summary>
        /// Byte-sized, so only values from 0 to 255 fit. It is null when there is no value.
        /// </summary>
        [DataMember]
        public Nullable<byte> CO_TIPO_GRUPO_ULTIMO_PAI { get; set; }

        [DataMember]
        public string DS_POSICAO_ULTIMO_GRUPO_PAI { get; set; }

        [DataMember]
        public string DS_LOCALIZACAO { get; set; }

        [DataMember]
        public Nullable<int> CO_PALLET { get; set; }

        [DataMember]
        public string DS_PALLET { get; set; }

    }

    /// <summary>
    /// Has the same last-parent-group members as DetalharEmprestimoItem_Result, but there is no
    /// shared base type, so a change to one type is not carried over to the other.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class DetalharItem_Result
    {
        [DataMember]
        public Nullable<long> CO_DOCUMENTO { get; set; }

        [DataMember]
        public Nullable<int> CO_GRUPO { get; set; }

        [DataMember]
        public string ST_TIPO { get; set; }

        [DataMember]
        public string DS_PRODUTO { get; set; }

        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public string DS_NOME_CAMPO_PRINCIPAL { get; set; }

        [DataMember]
        public string DS_VALOR_CAMPO_PRINCIPAL { get; set; }

        [DataMember]
        public string DS_ULTIMO_ENDERECAMENTO { get; set; }

        [DataMember]
        public Nullable<int> CO_ULTIMO_GRUPO_PAI { get; set; }

        [DataMember]
        public Nullable<byte> CO_TIPO_GRUPO_ULTIMO_PAI { get; set; }

        [DataMember]
        public string DS_POSICAO_ULTIMO_GRUPO_PAI { get; set; }

        /// <summary>
        /// Three states: true, false, or null when no value was given.
        /// </summary>
        [DataMember]
        public Nullable<bool> ST_ENDERECAMENTO_WELVOZO { get; set; }

    }

    /// <summary>
    /// TP_CAMPO and CO_METADATA are not nullable and read 0 until assigned. EH_PRINCIPAL is a
    /// nullable int, not a bool, so callers compare it as a number.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class DetalheDocumentoSISDOC_Result
    {
        [DataMember]
        public string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
        public string DS_DESCRICAO_FINAL { get; set; }

        [DataMember]
        public string TX_CONTEUDO { get; set; }

        [DataMember]
        public byte TP_CAMPO { get; set; }

        [DataMember]
        public int CO_METADATA { get; set; }

        [DataMember]
        public Nullable<int> EH_PRINCIPAL { get; set; }

    }

    /// <summary>
    /// DATA is a string, not a date, so any ordering by it is textual.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class DocumentosRecebidosGealc_Result
    {
        [DataMember]
        public string UNIDADE { get; set; }

        [DataMember]
        public string DATA { get; set; }

        [DataMember]
        public Nullable<int> DOCUMENTOS_RECEBIDOS { get; set; }

    }

    /// <summary>
    /// Country row keyed by PAI_SG.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class ECT_PAIS
    {

        /// <summary>
        /// Marked with the PrimaryKey attribute from WelvoZo.Util.Attributes. Every member is
        /// virtual, so derived types can override it.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual string PAI_SG { get; set; }

        [DataMember]
        public virtual string PAI_SG_ALTERNATIVA { get; set; }

        [DataMember]
        public virtual string PAI_NO_PORTUGUES { get; set; }

        [DataMember]
        public virtual string PAI_NO_INGLES { get; set; }

        [DataMember]
        public virtual string PAI_NO_FRANCES { get; set; }

        [DataMember]
        public virtual string PAI_ABREVIATURA { get; set; }

    }

    /// <summary>
    /// PODE_LIBERAR is an int rather than a bool, CO_USUARIO is a nullable decimal and
    /// CO_UNIDADE_REQUISITANTE is a non-nullable short. Conversions between these types are left to
    /// callers.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class EscaninhosOcupados_Result
    {
        [DataMember]
        public int CO_SEQ_EMPRESTIMO { get; set; }

        [DataMember]
        public Nullable<short> CO_ESCANINHO { get; set; }

        [DataMember]
        public Nullable<int> SOLICITADOS { get; set; }

        [DataMember]
        public Nullable<int> LOCALIZADOS { get; set; }

        [DataMember]
        public Nullable<int> NAO_LOCALIZADOS { get; set; }

        [DataMember]
        public Nullable<int> PENDENTES { get; set; }

        [DataMember]
        public int PODE_LIBERAR { get; set; }

        [DataMember]
        public Nullable<decimal> CO_USUARIO { get; set; }

        [DataMember]
        public short CO_UNIDADE_REQUISITANTE { get; set; }

        [DataMember]
        public Nullable<int> DEPOSITADO_ESCANINHO { get; set; }

        [DataMember]
        public Nullable<int> VALIDACAO_LEGADO { get; set; }
    }

    /// <summary>
    /// Document row from a filter query. The number it builds carries two check digits instead of
    /// one.
    /// </summary>
    [DataContract]
    public class FiltraDocsProcTOB
    {
        /// <summary>
        /// An empty string means "not yet computed". Assigning "" through the setter forces a
        /// rebuild on the next read, while assigning null is returned as null.
        /// </summary>
        string _nuFormatado = string.Empty;

        /// <summary>
        /// Non-nullable, so NUMERO_FORMATADO always has a number to work from; a row left at 0 is
        /// formatted from 0.
        /// </summary>
        [DataMember]
        public long CoDocumento { get; set; }

        [DataMember]
        public Nullable<long> CoProtocolo { get; set; }

        [DataMember]
        public string DsTipoDoc { get; set; }

        [DataMember]
        public string DsMetaData { get; set; }

        [DataMember]
        public string TxMetadataValue { get; set; }

        [DataMember]
        public Nullable<int> CoGrupo { get; set; }

        [DataMember]
        public string TipoGrupo { get; set; }

        /// <summary>
        /// Changing CoDocumento after the first read does not update this text. Assigning "" makes
        /// the next read rebuild it.
        /// </summary>
        [DataMember]
        public string NUMERO_FORMATADO
        {
            get
            {
                // The result is computed once and cached. Later reads return the cached text until
                // it is set again.
                if (_nuFormatado == "")
                {
                    // The second digit is taken over the number with the first digit appended.
                    // With CoDocumento 123 and first digit d, it is computed from "123d" parsed as
                    // a long, as a nine-digit number with its digit can pass the int range. The
                    // output is "DC000000123-" followed by d and then that second digit.
                    var ultimoDigito = PocoUtil.CapturarDigito((int)CoDocumento);
                    long numeroComDigito = long.Parse(string.Format("{0}{1}", CoDocumento.ToString(), ultimoDigito.ToString()));
                    int ultimoDigito2 = PocoUtil.CapturarDigito(numeroComDigito);
                    // Only CoDocumento is padded, and both digits follow the dash as they are. For
                    // example, 45 with digits 3 and 8 gives "DC000000045-38".
                    _nuFormatado = string.Format("DC{0}-{1}{2}", CoDocumento.ToString().PadLeft(9, '0'), ultimoDigito, ultimoDigito2);
                }
                return _nuFormatado;
            }
            set { _nuFormatado = value; }
        }

    }

    /// <summary>
    /// KnownType lists the navigation types so the DataContractSerializer accepts them inside this
    /// graph. IsReference keeps the shared instances as single references.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(LOG_LOCALIDADE))]
    [KnownType(typeof(LOG_FAIXA_BAIRRO))]
    [KnownType(typeof(LOG_VAR_BAI))]
    public class LOG_BAIRRO
    {
        /// <summary>
        /// Virtual key property marked with the PrimaryKey attribute from WelvoZo.Util.Attributes.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual int BAI_NU { get; set; }

        [DataMember]
        public virtual string UFE_SG { get; set; }

        /// <summary>
        /// Foreign key to the locality. It is kept consistent with the LOG_LOCALIDADE navigation
        /// property.
        /// </summary>
        [DataMember]
        public virtual int LOC_NU
        {
            get
            {
                return _lOC_NU;
            }
            set
            {
                if (_lOC_NU != value)
                {
                    // A loaded locality whose number differs from the new key is dropped, so the
                    // reference and the key never disagree. Setting the same value leaves the
                    // navigation property untouched.
                    if (LOG_LOCALIDADE != null && LOG_LOCALIDADE.LOC_NU != value)
                    {
                        LOG_LOCALIDADE = null;
                    }
                    // The key is stored after the reference check, so the check runs against the
                    // new value. For example, with _lOC_NU 5 and a loaded locality whose LOC_NU is
                    // 10, setting 10 keeps the reference and the key becomes 10, while setting 7
                    // clears the reference.
                    _lOC_NU = value;
                }
            }
        }
        private int _lOC_NU;

        [DataMember]
        public virtual string BAI_NO { get; set; }

        [DataMember]
        public virtual string BAI_NO_ABREV { get; set; }

        #region Navigation Properties

        /// <summary>
        /// Assigning a locality does not copy its LOC_NU into LOC_NU here, so after this setter the
        /// key and the reference can disagree. Only the LOC_NU setter clears a mismatch.
        /// </summary>
        [DataMember]
        public virtual LOG_LOCALIDADE LOG_LOCALIDADE
        {
            get
            {
                return _lOG_LOCALIDADE;
            }
            set
            {
                if (!ReferenceEquals(_lOG_LOCALIDADE, value))
                {
                    _lOG_LOCALIDADE = value;
                }
            }
        }
        private LOG_LOCALIDADE _lOG_LOCALIDADE;

        /// <summary>
        /// Created empty on first read, so callers can add items without checking for null.
        /// </summary>
        [DataMember]
        public virtual ICollection<LOG_FAIXA_BAIRRO> LOG_FAIXA_BAIRRO
        {
            get
            {
                if (_lOG_FAIXA_BAIRRO == null)
                {

                    _lOG_FAIXA_BAIRRO = new List<LOG_FAIXA_BAIRRO>();
                }
                return _lOG_FAIXA_BAIRRO;
            }
            set
            {
                // Assigning the list already held does nothing. Any other value, null included,
                // replaces it, and a null is turned back into an empty list on the next read.
                if (!ReferenceEquals(_lOG_FAIXA_BAIRRO, value))
                {
                    _lOG_FAIXA_BAIRRO = value;
                }
            }
        }
        private ICollection<LOG_FAIXA_BAIRRO> _lOG_FAIXA_BAIRRO;

        /// <summary>
        /// Same lazy creation as above: a null field is replaced by an empty list on read.
        /// </summary>
        [DataMember]
        public virtual ICollection<LOG_VAR_BAI> LOG_VAR_BAI
        {
            get
            {
                if (_lOG_VAR_BAI == null)
                {

                    _lOG_VAR_BAI = new List<LOG_VAR_BAI>();
                }
                return _lOG_VAR_BAI;
            }
            set
            {
                if (!ReferenceEquals(_lOG_VAR_BAI, value))
                {
                    _lOG_VAR_BAI = value;
                }
            }
        }
        /// <summary>
        /// The serializer reaches this field only through its property, because the field itself
        /// carries no DataMember.
        /// </summary>
        private ICollection<LOG_VAR_BAI> _lOG_VAR_BAI;

        #endregion

    }

    #endregion
}
