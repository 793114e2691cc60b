/*
 * Flat result row with a Mês string, an int total and two decimal fields; it has no logic.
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
	public  class sp_PercentualAgenciasCadastraMalotes_Result
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 /// <summary>
		 /// These property names contain accented letters. DataMember without a Name uses the
		 /// member name as-is, so the serialized element names carry the accents too.
		 /// </summary>
		 [DataMember]
		public string Mês { get; set; }

		[DataMember]
		public Nullable<int> Total_de_Agências { get; set; }

		[DataMember]
		public Nullable<decimal> Agências_Ativas { get; set; }

		[DataMember]
		public Nullable<decimal> Percentual { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
