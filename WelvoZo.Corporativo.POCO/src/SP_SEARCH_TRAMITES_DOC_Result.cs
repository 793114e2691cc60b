/*
 * Flat result row of eleven DataMember properties and no behavior; among the value-typed fields
 * only CO_TIPO_ITEM and DT_ST_TRAMITE are Nullable, and ST_TIPO_ACAO, being a string, may also be
 * null.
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
	public  class SP_SEARCH_TRAMITES_DOC_Result
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [DataMember]
		public long CO_SEQ_TRAMITEID { get; set; }

		[DataMember]
		public System.DateTime DT_TRAMITE { get; set; }

		[DataMember]
		public int NU_ITEM_TRAMITADO { get; set; }

		[DataMember]
		public Nullable<byte> CO_TIPO_ITEM { get; set; }

		[DataMember]
		public string ST_TIPO_ACAO { get; set; }

		/// <summary>
		/// Both unit codes are short (Int16), so they cover only -32768 to 32767.
		/// </summary>
		[DataMember]
		public short CO_UNIDADE_ORIGEM { get; set; }

		[DataMember]
		public short CO_UNIDADE_DESTINO { get; set; }

		[DataMember]
		public int CO_USUARIO_ENVIO { get; set; }

		[DataMember]
		public bool ST_ULTIMO_TRAMITE { get; set; }

		/// <summary>
		/// ST_TRAMITE is a byte (0 to 255); unlike DT_ST_TRAMITE it cannot be null and defaults to
		/// 0 on a new object.
		/// </summary>
		[DataMember]
		public byte ST_TRAMITE { get; set; }

		[DataMember]
		public Nullable<System.DateTime> DT_ST_TRAMITE { get; set; }

		  
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
