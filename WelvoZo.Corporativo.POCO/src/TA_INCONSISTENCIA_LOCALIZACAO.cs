/*
 * Lookup entity with a byte key and description that is referenced from two sides: a collection of
 * TB_EVENTO_ITEM and a collection of TB_EMPRESTIMO. Both collections are created on first read, so
 * they are never null to callers. The two KnownType attributes let the DataContract serializer
 * accept those element types.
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
	[KnownType(typeof(TB_EVENTO_ITEM))]
	[KnownType(typeof(TB_EMPRESTIMO))]
	public  class TA_INCONSISTENCIA_LOCALIZACAO
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual byte CO_SEQ_INCONSISTENCIA_LOCALIZACAO { get; set; }

		[DataMember]
		public virtual string DS_INCONSISTENCIA_LOCALIZACAO { get; set; }

		  
		[DataMember]
		public virtual ICollection<TB_EVENTO_ITEM> TB_EVENTO_ITEM
		{
		    // Creation happens in the getter, so merely reading the property on a new object
		    // allocates an empty List.
		    get
		    {
		        if (_tB_EVENTO_ITEM == null) 
		        {
		            _tB_EVENTO_ITEM = new List<TB_EVENTO_ITEM>();
		        }
		        return _tB_EVENTO_ITEM;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_EVENTO_ITEM, value))
		        {
		            _tB_EVENTO_ITEM = value;
		        }
		    }
		}private ICollection<TB_EVENTO_ITEM> _tB_EVENTO_ITEM;

		  
		[DataMember]
		public virtual ICollection<TB_EMPRESTIMO> TB_EMPRESTIMO
		{
		    get
		    {
		        if (_tB_EMPRESTIMO == null) 
		        {
		            _tB_EMPRESTIMO = new List<TB_EMPRESTIMO>();
		        }
		        return _tB_EMPRESTIMO;
		    }
		    // Null is accepted and stored, but the getter replaces it with a new empty List on the
		    // next read; assigning the same instance changes nothing.
		    set
		    {
		        if (!ReferenceEquals(_tB_EMPRESTIMO, value))
		        {
		            _tB_EMPRESTIMO = value;
		        }
		    }
		}private ICollection<TB_EMPRESTIMO> _tB_EMPRESTIMO;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
