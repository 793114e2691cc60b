/*
 * Flat result row with file, date, type, batch, color, count, name and DS_CAMINHO_AZURE fields; it
 * has no logic. Every property is a DataMember, and all value fields but one are Nullable.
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
	public  class sp_ListarArquivoMalotes_Result
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [DataMember]
		public Nullable<int> CO_ARQUIVO { get; set; }

		[DataMember]
		public string NO_ARQUIVO { get; set; }

		[DataMember]
		public Nullable<System.DateTime> DT_INICIO_PROCESSAMENTO { get; set; }

		[DataMember]
		public Nullable<System.DateTime> DT_FIM_PROCESSAMENTO { get; set; }

		[DataMember]
		public Nullable<byte> NU_TIPO_MALOTE { get; set; }

		[DataMember]
		public Nullable<int> NU_LOTE { get; set; }

		[DataMember]
		public Nullable<byte> CO_COR { get; set; }

		/// <summary>
		/// ST_PROCESSAMENTO is the only value field that is not nullable, so it always holds a byte
		/// and reads 0 when never assigned.
		/// </summary>
		[DataMember]
		public byte ST_PROCESSAMENTO { get; set; }

		/// <summary>
		/// Both record counts are nullable; null means no count was supplied, which is distinct
		/// from 0.
		/// </summary>
		[DataMember]
		public Nullable<int> NU_REGISTROS_GRAVADOS { get; set; }

		[DataMember]
		public Nullable<int> NU_REGISTROS_REJEITADOS { get; set; }

		[DataMember]
		public string DS_NOME { get; set; }

		[DataMember]
		public string DS_CAMINHO_AZURE { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
