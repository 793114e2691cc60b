/*
 * Flat record of a single case keyed by CO_SEQ_SINISTRO_LOTERICO. Every other member is nullable
 * and is stored exactly as assigned, with no checks and no links to other objects, so a missing
 * value reads as null rather than zero or MinValue.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable] [DataContract(IsReference = true)]
	public class TB_SINISTRO_LOTERICO
	{

        /// <summary>
        /// This is the only non-nullable member, and a new instance starts at 0 until a key is
        /// assigned.
        /// </summary>
        [PrimaryKey]
        [DataMember]public virtual long CO_SEQ_SINISTRO_LOTERICO { get; set; }

        [DataMember]public virtual long? CO_LOTERICA { get; set; }

        [DataMember]public virtual string NO_LOTERICA { get; set; }

        [DataMember]public virtual DateTime? DAT_OCORRENCIA { get; set; }

        [DataMember]public virtual DateTime? DAT_GERACAO { get; set; }

        [DataMember]public virtual DateTime? DAT_DOP_AVISO { get; set; }

        [DataMember]public virtual decimal? VL_INFORMADO { get; set; }

        [DataMember]public virtual int? CO_NATUREZA { get; set; }

        [DataMember]public virtual int? CO_CAUSA { get; set; }

        [DataMember]public virtual DateTime? DAT_ULTIMO_DOCUMENTO { get; set; }

        [DataMember]public virtual long? NU_CORRETORA { get; set; }

        /// <summary>
        /// This indicator is held as a string, while ST_INDICADOR_CRITICA below is an int?, and
        /// this type does not compare or convert the two.
        /// </summary>
        [DataMember]public virtual string ST_INDICADOR_ADIANTAMENTO { get; set; }

        [DataMember]public virtual int? QT_PORTADORES { get; set; }

        [DataMember]public virtual long? NU_APOLICE { get; set; }

        [DataMember]public virtual int? ST_INDICADOR_CRITICA { get; set; }

        [DataMember]public virtual string DS_MENSAGEM_CRITICA { get; set; }

        [DataMember]public virtual decimal? VL_SEGURADORA { get; set; }

        [DataMember]public virtual decimal? VL_IMPORTANCIA_SEGURADA { get; set; }

        [DataMember]public virtual decimal? VL_ADIANTAMENTO { get; set; }

        /// <summary>
        /// Only whole numbers fit: a percentage such as 12.5 cannot be stored in this int?.
        /// </summary>
        [DataMember]public virtual int? NU_PERCENTUAL_ADIANTAMENTO { get; set; }

        [DataMember]public virtual long? NU_APOLICE_SINISTRO { get; set; }

        [DataMember]public virtual DateTime? DT_MOVIMENTO { get; set; }

        [DataMember]public virtual int? QT_SINISTROS_AVISADOS_SEGURADORA { get; set; }

        [DataMember]public virtual int? QT_SINISTROS_PAGOS_SEGURADORA { get; set; }

        /// <summary>
        /// The bank account parts are kept in separate fields, with the check digit in
        /// CO_DIGITO_CONTA; nothing here joins or validates them.
        /// </summary>
        [DataMember]public virtual int? CO_BANCO { get; set; }

        [DataMember]public virtual int? CO_AGENCIA { get; set; }

        [DataMember]public virtual int? NU_OPERACAO { get; set; }

        [DataMember]public virtual long? NU_CONTA { get; set; }

        [DataMember]public virtual int? CO_DIGITO_CONTA { get; set; }

        [DataMember]public virtual long? CO_ARQUIVO_IMPORTACAO { get; set; }

	}
}
