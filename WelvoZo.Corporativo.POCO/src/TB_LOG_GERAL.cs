/*
 * A plain record with auto-properties only: a long key, the free-text DS_INFORMACAO, a decimal
 * CO_USUARIO_ALT and a non-nullable DT_ALTERAÇÃO.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOG_GERAL
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_SEQ_LOG { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_INFORMACAO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual decimal CO_USUARIO_ALT { get; set; }

		/// <summary>
		/// The property name contains non-ASCII letters, so any code or mapping that refers to it
		/// must use that exact spelling.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual System.DateTime DT_ALTERAÇÃO { get; set; }
    }

}
