/*
 * A plain log record with auto-properties only and no checks. It holds a long CO_SEQ_LOG key,
 * DS_TABELA with the integer CO_REG_KEY, a decimal CO_USUARIO_ALT, and the fields ST_TIPO,
 * TX_VALOR_ANT and TX_VALOR_ATUAL. All three of those are strings, so any value has to be turned
 * into text before it is stored.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOG
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_SEQ_LOG { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_TABELA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual int CO_REG_KEY { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual decimal CO_USUARIO_ALT { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual short DT_ALTERAÇÃO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string ST_TIPO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string TX_VALOR_ANT { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string TX_VALOR_ATUAL { get; set; }
    }
}
