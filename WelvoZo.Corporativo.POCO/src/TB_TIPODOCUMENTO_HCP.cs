/*
 * Plain serializable record keyed by CO_SEQ_TIPODOCUMENTO_HCP, holding code and description pairs
 * for a type and a subtype, with no logic.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable] [DataContract(IsReference = true)]
	public class TB_TIPODOCUMENTO_HCP
	{

        [PrimaryKey]
        [DataMember]public virtual int CO_SEQ_TIPODOCUMENTO_HCP { get; set; }

        [DataMember]public virtual int? CO_TIPODUMENTO_PROVER { get; set; }

        [DataMember]public virtual string COD_TIPODOCUMENTO_HCP { get; set; }

        [DataMember]public virtual string DS_TIPODOCUMENTO_HCP { get; set; }

        [DataMember]public virtual string COD_SUBTIPODOCUMENTO_HCP { get; set; }

        [DataMember]public virtual string DS_SUBTIPODOCUMENTO_HCP { get; set; }

        /// <summary>
        /// This date is non-nullable, so a new instance reads DateTime.MinValue here and false in
        /// BT_ATUAL until they are set.
        /// </summary>
        [DataMember]public virtual DateTime DT_INSERCAO { get; set; }

        [DataMember]public virtual bool BT_ATUAL { get; set; }

	}
}
