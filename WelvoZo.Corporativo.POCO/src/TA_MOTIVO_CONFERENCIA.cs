/*
 * Entity with a byte key and DS_MOTIVO, tied to one TA_TIPO_CONFERENCIA through
 * CO_TIPO_CONFERENCIA and owning many TB_DOCUMENTO_CONFERENCIA. The CO_TIPO_CONFERENCIA setter
 * keeps key and reference aligned by nulling TA_TIPO_CONFERENCIA when its CO_SEQ_TIPO_CONFERENCIA
 * differs from the new key. The reference setter does not write the key back.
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
	[KnownType(typeof(TA_TIPO_CONFERENCIA))]
	[KnownType(typeof(TB_DOCUMENTO_CONFERENCIA))]
	public  class TA_MOTIVO_CONFERENCIA
	{
		#region Properties

		#endregion

		#region Base

		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual byte CO_SEQ_MOTIVO_CONFERENCIA { get; set; }

		[DataMember]
		public virtual string DS_MOTIVO { get; set; }

		  
		[DataMember]
		public virtual int CO_TIPO_CONFERENCIA
		{
		    get
		    {
		        return _cO_TIPO_CONFERENCIA;
		    }
		    // Example: key 3 with an attached TA_TIPO_CONFERENCIA keyed 3; setting 4 drops the
		    // reference and stores 4. Setting 3 again skips everything. With no reference
		    // attached, the value is simply stored.
		    set
		    {
		        if (_cO_TIPO_CONFERENCIA != value)
		        {
		            if (this.TA_TIPO_CONFERENCIA != null)
		            {
		                if (this.TA_TIPO_CONFERENCIA.CO_SEQ_TIPO_CONFERENCIA != value)
		                {
		                    this.TA_TIPO_CONFERENCIA = null;
		                }
		            }
		            _cO_TIPO_CONFERENCIA = value;
		        }
		    }
		}private int _cO_TIPO_CONFERENCIA;

		  
		/// <summary>
		/// Assigning a TA_TIPO_CONFERENCIA here leaves CO_TIPO_CONFERENCIA as it was, so set the
		/// key too when changing the reference.
		/// </summary>
		[DataMember]
		public virtual TA_TIPO_CONFERENCIA TA_TIPO_CONFERENCIA
		{
		    get
		    {
		        return _tA_TIPO_CONFERENCIA;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tA_TIPO_CONFERENCIA, value))
		        {
		            _tA_TIPO_CONFERENCIA = value;
		        }
		    }
		}private TA_TIPO_CONFERENCIA _tA_TIPO_CONFERENCIA;

		  
		[DataMember]
		public virtual ICollection<TB_DOCUMENTO_CONFERENCIA> TB_DOCUMENTO_CONFERENCIA
		{
		    // Created lazily, so additions work on a new object without first assigning a list.
		    get
		    {
		        if (_tB_DOCUMENTO_CONFERENCIA == null) 
		        {
		            _tB_DOCUMENTO_CONFERENCIA = new List<TB_DOCUMENTO_CONFERENCIA>();
		        }
		        return _tB_DOCUMENTO_CONFERENCIA;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_DOCUMENTO_CONFERENCIA, value))
		        {
		            _tB_DOCUMENTO_CONFERENCIA = value;
		        }
		    }
		}private ICollection<TB_DOCUMENTO_CONFERENCIA> _tB_DOCUMENTO_CONFERENCIA;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
