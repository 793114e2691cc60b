/*
 * Entity with a short key, DS_NOME, optional coordinates and a DS_UF code, linked to one TA_UFS
 * and to many TB_ENDERECO. DS_UF acts as the key for TA_UFS: its setter drops the attached TA_UFS
 * when the new code no longer matches that object's DS_UF, so key and reference cannot disagree
 * after a key change. Setting TA_UFS leaves DS_UF untouched.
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
	[KnownType(typeof(TB_ENDERECO))]
	[KnownType(typeof(TA_UFS))]
	public  class TA_CIDADE
	{
		#region Properties

		#endregion

		#region Base

		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual short CO_SEQ_CIDADE { get; set; }

		  
		[DataMember]
		public virtual string DS_UF
		{
		    get
		    {
		        return _dS_UF;
		    }
		    // Example: DS_UF "AA" with a TA_UFS whose DS_UF is "AA"; setting "BB" nulls TA_UFS and
		    // stores "BB". Setting the current value again does nothing. String comparison is
		    // ordinal and case-sensitive.
		    set
		    {
		        if (_dS_UF != value)
		        {
		            if (this.TA_UFS != null)
		            {
		                if (this.TA_UFS.DS_UF != value)
		                {
		                    this.TA_UFS = null;
		                }
		            }
		            _dS_UF = value;
		        }
		    }
		}private string _dS_UF;

		[DataMember]
		public virtual string DS_NOME { get; set; }

		/// <summary>
		/// Latitude and longitude are nullable decimals, so a city can exist without coordinates.
		/// </summary>
		[DataMember]
		public virtual Nullable<decimal> NU_LATITUDE { get; set; }

		[DataMember]
		public virtual Nullable<decimal> NU_LONGITUDE { get; set; }

		  
		[DataMember]
		public virtual ICollection<TB_ENDERECO> TB_ENDERECO
		{
		    // Creates an empty List on first read, so the collection is never null to callers.
		    get
		    {
		        if (_tB_ENDERECO == null) 
		        {
		            _tB_ENDERECO = new List<TB_ENDERECO>();
		        }
		        return _tB_ENDERECO;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_ENDERECO, value))
		        {
		            _tB_ENDERECO = value;
		        }
		    }
		}private ICollection<TB_ENDERECO> _tB_ENDERECO;

		  
		[DataMember]
		public virtual TA_UFS TA_UFS
		{
		    get
		    {
		        return _tA_UFS;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tA_UFS, value))
		        {
		            _tA_UFS = value;
		        }
		    }
		}private TA_UFS _tA_UFS;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
