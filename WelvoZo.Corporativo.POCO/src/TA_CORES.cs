/*
 * Entity with a byte key, DS_NOMECOR, an active flag, two optional short codes and a CO_HEXAD_COR
 * string, owning a collection of TB_MALOTES. The collection getter creates an empty List when none
 * is set. The setter replaces it only when given a different instance.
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
	[KnownType(typeof(TB_MALOTES))]
	public  class TA_CORES
	{
		 #region Base
		 
		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual byte CO_SEQ_COR { get; set; }

		[DataMember]
		public virtual string DS_NOMECOR { get; set; }

		[DataMember]
		public virtual bool ST_ATIVO { get; set; }

		/// <summary>
		/// Both CO_EMPRESA codes are Nullable&lt;short&gt;, so null means no value and is distinct
		/// from 0.
		/// </summary>
		[DataMember]
		public virtual Nullable<short> CO_EMPRESA_ORIGEM { get; set; }

		[DataMember]
		public virtual Nullable<short> CO_EMPRESA_DESTINO { get; set; }

		/// <summary>
		/// A plain string with no format check here; any text, or null, is accepted.
		/// </summary>
		[DataMember]
		public virtual string CO_HEXAD_COR { get; set; }

		  
		[DataMember]
		public virtual ICollection<TB_MALOTES> TB_MALOTES
		{
		    get
		    {
		        if (_tB_MALOTES == null) 
		        {
		            _tB_MALOTES = new List<TB_MALOTES>();
		        }
		        return _tB_MALOTES;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_MALOTES, value))
		        {
		            _tB_MALOTES = value;
		        }
		    }
		}private ICollection<TB_MALOTES> _tB_MALOTES;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
