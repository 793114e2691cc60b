/*
 * A plain record with auto-properties only. It pairs a DS_CEP string with integer user and unit
 * keys and a DT_ACAO timestamp.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOG_CONSULTA_CEP
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual int CO_SEQ_LOG_CONSULTA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual int CO_USUARIO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual int CO_UNIDADE { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual DateTime DT_ACAO { get; set; }

		/// <summary>
		/// DS_CEP is a string, so it is kept character for character and no format is enforced
		/// here.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_CEP { get; set; }
    }
}
