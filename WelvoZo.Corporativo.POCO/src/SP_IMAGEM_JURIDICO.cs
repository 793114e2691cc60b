/*
 * Flat result row with five string fields and two int fields (PAGINA, TOTAL_IMAGENS); it holds no
 * logic, and every property is a DataMember written by the DataContract serializer.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using WelvoZo.Util;

using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO { 
	/// <summary>
	/// IsReference = true makes the serializer write object ids and references, so one instance
	/// shared twice in a graph is serialized once.
	/// </summary>
	[Serializable]
	[DataContract(IsReference = true)]
	public  class SP_IMAGEM_JURIDICO
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [DataMember]
		public string NU_DOCUMENTO { get; set; }

		[DataMember]
		public string GD_TIPO_DOCUMENTO { get; set; }

		[DataMember]
		public string DS_CAMINHO_IMAGEM { get; set; }

		[DataMember]
		public string DS_GUID { get; set; }

		[DataMember]
		public string DS_EXTENSAO { get; set; }

		/// <summary>
		/// PAGINA and TOTAL_IMAGENS are non-nullable ints, so an unset value reads as 0 rather than
		/// null.
		/// </summary>
		[DataMember]
		public int PAGINA { get; set; }

		[DataMember]
		public int TOTAL_IMAGENS { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
