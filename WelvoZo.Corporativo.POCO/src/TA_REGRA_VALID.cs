/*
 * Entity with a short key, description, ST_REGULAR_EXP flag, TX_REGULAR_EXP text and an optional
 * active flag, owning a collection of TA_TIPO_METADATA. It implements IDataErrorInfo so data
 * binding can ask for validation messages. Both members delegate to PocoUtil, passing this
 * instance and, for the indexer, the column name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Data.EntityClient;
using System.ComponentModel;
using System.Runtime.Serialization;
using WelvoZo.Util;

using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO { 
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(TA_TIPO_METADATA))]
	public  class TA_REGRA_VALID : IDataErrorInfo
	{
		#region Properties

		#endregion

		#region Base

		/// <summary>
		/// Object-level message of the IDataErrorInfo contract, recomputed by PocoUtil.GetError on
		/// every read rather than cached.
		/// </summary>
		public string Error
        {
			get
			{
	            return PocoUtil.GetError(this);
			}
        } 
        
        /// <summary>
        /// Per-property message for columnName; by the IDataErrorInfo convention, a null or empty
        /// result means that property has no error.
        /// </summary>
        public string this[string columnName] 
		{
            get
			{
                return PocoUtil.GetErroColumn(this, columnName);
			}
        }
		
		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual short CO_SEQ_REGRA { get; set; }

		[DataMember]
		public virtual string DS_DESCRICAO { get; set; }

		/// <summary>
		/// ST_REGULAR_EXP and ST_ATIVO are Nullable&lt;bool&gt;, so null is a third state distinct
		/// from false.
		/// </summary>
		[DataMember]
		public virtual Nullable<bool> ST_REGULAR_EXP { get; set; }

		[DataMember]
		public virtual string TX_REGULAR_EXP { get; set; }

		[DataMember]
		public virtual Nullable<bool> ST_ATIVO { get; set; }

		  
		[DataMember]
		public virtual ICollection<TA_TIPO_METADATA> TA_TIPO_METADATA
		{
		    get
		    {
		        if (_tA_TIPO_METADATA == null) 
		        {
		            _tA_TIPO_METADATA = new List<TA_TIPO_METADATA>();
		        }
		        return _tA_TIPO_METADATA;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tA_TIPO_METADATA, value))
		        {
		            _tA_TIPO_METADATA = value;
		        }
		    }
		}private ICollection<TA_TIPO_METADATA> _tA_TIPO_METADATA;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
