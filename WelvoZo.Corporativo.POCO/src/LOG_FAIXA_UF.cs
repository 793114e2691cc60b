/*
 * Plain serializable row with no navigation object. UFE_SG and UFE_CEP_INI carry the PrimaryKey
 * attribute, and UFE_CEP_FIM closes the string range.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	public class LOG_FAIXA_UF
	{
		#region Primitive Properties

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual string UFE_SG
		{
			get;
			set;
		}

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual string UFE_CEP_INI
		{
			get;
			set;
		}

		[DataMember]
		public virtual string UFE_CEP_FIM
		{
			get;
			set;
		}

		#endregion
	}
}
