/*
 * Lookup entity with a byte key and DS_STATUS that collects three sets of dependents:
 * TB_EMPRESTIMO rows and two separate collections of TB_LOG_EMPRESTIMO. Both log collections hold
 * the same element type, so they model two distinct relationships, one named ANTERIOR and one
 * NOVO. Every collection is created lazily on first read and replaced only by a different
 * instance.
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
	[KnownType(typeof(TB_EMPRESTIMO))]
	[KnownType(typeof(TB_LOG_EMPRESTIMO))]
	public  class TA_STATUS_EMPRESTIMO
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual byte CO_SEQ_STATUS_EMPRESTIMO { get; set; }

		[DataMember]
		public virtual string DS_STATUS { get; set; }

		  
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
		    set
		    {
		        if (!ReferenceEquals(_tB_EMPRESTIMO, value))
		        {
		            _tB_EMPRESTIMO = value;
		        }
		    }
		}private ICollection<TB_EMPRESTIMO> _tB_EMPRESTIMO;

		  
		/// <summary>
		/// Has its own backing field and list, separate from TB_LOG_EMPRESTIMO_NOVO, so adding to
		/// one never changes the other.
		/// </summary>
		[DataMember]
		public virtual ICollection<TB_LOG_EMPRESTIMO> TB_LOG_EMPRESTIMO_ANTERIOR
		{
		    get
		    {
		        if (_tB_LOG_EMPRESTIMO_ANTERIOR == null) 
		        {
		            _tB_LOG_EMPRESTIMO_ANTERIOR = new List<TB_LOG_EMPRESTIMO>();
		        }
		        return _tB_LOG_EMPRESTIMO_ANTERIOR;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_LOG_EMPRESTIMO_ANTERIOR, value))
		        {
		            _tB_LOG_EMPRESTIMO_ANTERIOR = value;
		        }
		    }
		}private ICollection<TB_LOG_EMPRESTIMO> _tB_LOG_EMPRESTIMO_ANTERIOR;

		  
		[DataMember]
		public virtual ICollection<TB_LOG_EMPRESTIMO> TB_LOG_EMPRESTIMO_NOVO
		{
		    // Allocated lazily like the others; reading it on a new object returns an empty List,
		    // not null.
		    get
		    {
		        if (_tB_LOG_EMPRESTIMO_NOVO == null) 
		        {
		            _tB_LOG_EMPRESTIMO_NOVO = new List<TB_LOG_EMPRESTIMO>();
		        }
		        return _tB_LOG_EMPRESTIMO_NOVO;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_LOG_EMPRESTIMO_NOVO, value))
		        {
		            _tB_LOG_EMPRESTIMO_NOVO = value;
		        }
		    }
		}private ICollection<TB_LOG_EMPRESTIMO> _tB_LOG_EMPRESTIMO_NOVO;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
