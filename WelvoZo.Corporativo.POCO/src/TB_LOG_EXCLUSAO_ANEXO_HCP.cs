/*
 * A plain record with auto-properties only: a long key, a long CO_DOCUMENTO, a Guid ID_HCP and a
 * DT_EXCLUSAO timestamp.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOG_EXCLUSAO_ANEXO_HCP
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_SEQ_LOG_EXCLUSAO_ANEXO_HCP { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_DOCUMENTO { get; set; }

		/// <summary>
		/// ID_HCP and DT_EXCLUSAO are non-nullable value types, so an unset instance still holds
		/// their default values rather than null.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual System.Guid ID_HCP { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual System.DateTime DT_EXCLUSAO { get; set; }
    }

}
