/*
 * A plain record with auto-properties only. Each instance stores one FL_BLOQUEADO flag for a
 * CO_DOCUMENTO_CONFERENCIA, together with a decimal user key and the DT_LOG time.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOG_BLOQUEIO_CONFERENCIA
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_SEQ_LOG_BLOQUEIO_CONFERENCIA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_DOCUMENTO_CONFERENCIA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual decimal CO_USUARIO { get; set; }

		/// <summary>
		/// DT_LOG and FL_BLOQUEADO are not nullable, so an unset instance holds DateTime.MinValue
		/// and false.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual DateTime DT_LOG { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual bool FL_BLOQUEADO { get; set; }
	}

}
