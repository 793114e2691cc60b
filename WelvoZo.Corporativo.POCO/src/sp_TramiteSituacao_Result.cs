/*
 * Flat result row with DS_NOME_UNIDADE and TIPO strings plus seven Nullable<int> fields; it has no
 * logic.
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
	public  class sp_TramiteSituacao_Result
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [DataMember]
		public string DS_NOME_UNIDADE { get; set; }

		[DataMember]
		public string TIPO { get; set; }

		/// <summary>
		/// PENDENTES through MES are all Nullable&lt;int&gt;, so a missing value comes through as
		/// null rather than 0.
		/// </summary>
		[DataMember]
		public Nullable<int> PENDENTES { get; set; }

		[DataMember]
		public Nullable<int> ACEITOS { get; set; }

		[DataMember]
		public Nullable<int> REJEITADOS { get; set; }

		[DataMember]
		public Nullable<int> EXTRAVIADOS { get; set; }

		[DataMember]
		public Nullable<int> FINALIZADOS { get; set; }

		[DataMember]
		public Nullable<int> ANO { get; set; }

		[DataMember]
		public Nullable<int> MES { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
