/*
 * Carries a three-part [PrimaryKey] made of a string, a short and an int, with no other data;
 * IsReference keeps object identity when it is serialized.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable] [DataContract(IsReference = true)]
	public class TB_SEQUENCIA
	{

        [PrimaryKey]
        [DataMember]public virtual string DS_SEQUENCIA { get; set; }

        [PrimaryKey]
        [DataMember]public virtual short NU_ANO_SEQUENCIA { get; set; }

        [PrimaryKey]
        [DataMember]public virtual int NU_SEQUENCIA { get; set; }

	}
}
