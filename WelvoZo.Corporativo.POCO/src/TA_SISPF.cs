/*
 * Single-column entity whose only property, the string DS_LINHA, is also the member marked
 * PrimaryKey.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using WelvoZo.Util;

using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO { 
	[Serializable]
	[DataContract(IsReference = true)]
	public class TA_SISPF
	{
		#region Properties

		#endregion

		#region Base

		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual string DS_LINHA { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
