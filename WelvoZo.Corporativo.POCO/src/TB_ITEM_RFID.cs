/*
 * A plain record with auto-properties only: an EPC string, a decimal user key and optional
 * CO_AGRUPADOR, CO_DOCUMENTO and CO_MALOTE values. Nothing here checks that these values match
 * other rows.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_ITEM_RFID
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual int CO_SEQ_ITEM_RFID { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual decimal CO_USUARIO { get; set; }

		/// <summary>
		/// When absent, these three nullable keys read as null, not 0.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> CO_AGRUPADOR { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> CO_DOCUMENTO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> CO_MALOTE { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string EPC { get; set; }
    }
}
