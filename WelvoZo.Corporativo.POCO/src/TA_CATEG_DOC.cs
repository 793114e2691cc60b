/*
 * Entity with a byte key and DS_DESCRICAO that owns a collection of TB_TIPO_DOCUMENTO. The
 * collection is created on first read, so callers can add to it without a null check. The
 * KnownType attribute lets the DataContract serializer accept TB_TIPO_DOCUMENTO instances inside
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using WelvoZo.Util;

using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO { 
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(TB_TIPO_DOCUMENTO))]
	public  class TA_CATEG_DOC
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 /// <summary>
		 /// The key is a byte, so only 256 distinct values (0 to 255) fit. Properties are virtual
		 /// so derived types can override them.
		 /// </summary>
		 [PrimaryKey]
		[DataMember]
		public virtual byte CO_SEC_DOCCATEG { get; set; }

		[DataMember]
		public virtual string DS_DESCRICAO { get; set; }

		  
		[DataMember]
		public virtual ICollection<TB_TIPO_DOCUMENTO> TB_TIPO_DOCUMENTO
		{
		    get
		    {
		        if (_tB_TIPO_DOCUMENTO == null) 
		        {
		            _tB_TIPO_DOCUMENTO = new List<TB_TIPO_DOCUMENTO>();
		        }
		        return _tB_TIPO_DOCUMENTO;
		    }
		    // Assigning the same instance is a no-op. Assigning null clears the field, but the
		    // next get returns a fresh empty List.
		    set
		    {
		        if (!ReferenceEquals(_tB_TIPO_DOCUMENTO, value))
		        {
		            _tB_TIPO_DOCUMENTO = value;
		        }
		    }
		}private ICollection<TB_TIPO_DOCUMENTO> _tB_TIPO_DOCUMENTO;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
