/*
 * Serializable two-member record made of a short [PrimaryKey] and a DS_NOME string, with no
 * behavior.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable] [DataContract(IsReference = true)]
	public class TB_TIPO_AUTENTICACAO
	{

        [PrimaryKey]
        [DataMember]public virtual short CO_SEQ_TIPO_AUTENTICACAO { get; set; }

        [DataMember]public virtual string DS_NOME { get; set; }

	}
}
