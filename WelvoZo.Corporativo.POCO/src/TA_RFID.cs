/*
 * Entity keyed by a long CO_RFID that can point at four other entities: TB_DOCUMENTOS, TB_MALOTES,
 * TB_AGRUPADOR and TA_TIPO_GRUPO. Each link has a key property and a navigation property. The key
 * setter clears the matching navigation when its key no longer equals the new value, while the
 * navigation setters only store the reference. Three keys are nullable, so an instance may be
 * linked to none of those; CO_TIPO_GRUPO is a required byte.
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
	[KnownType(typeof(TB_MALOTES))]
	[KnownType(typeof(TA_TIPO_GRUPO))]
	[KnownType(typeof(TB_AGRUPADOR))]
	[KnownType(typeof(TB_DOCUMENTOS))]
	public  class TA_RFID
	{
		#region Properties

		#endregion

		#region Base

		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual long CO_RFID { get; set; }

		  
		[DataMember]
		public virtual Nullable<long> CO_DOCUMENTO
		{
		    get
		    {
		        return _cO_DOCUMENTO;
		    }
		    // The Nullable comparison is lifted, so null equals null and clearing an already null
		    // key is a no-op. Example: key 5 with TB_DOCUMENTOS.CO_SEQ_DOCUMENTO 5; setting null
		    // compares 5 with null as unequal, so the reference is dropped and the key becomes
		    // null.
		    set
		    {
		        if (_cO_DOCUMENTO != value)
		        {
		            if (this.TB_DOCUMENTOS != null)
		            {
		                if (this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
		                {
		                    this.TB_DOCUMENTOS = null;
		                }
		            }
		            _cO_DOCUMENTO = value;
		        }
		    }
		}private Nullable<long> _cO_DOCUMENTO;

		[DataMember]
		public virtual Nullable<int> CO_MALOTE
		{
		    get
		    {
		        return _cO_MALOTE;
		    }
		    // Same pattern against TB_MALOTES.CO_SEQ_MALOTE: any different value, null included,
		    // detaches a TB_MALOTES whose key differs from it.
		    set
		    {
		        if (_cO_MALOTE != value)
		        {
		            if (this.TB_MALOTES != null)
		            {
		                if (this.TB_MALOTES.CO_SEQ_MALOTE != value)
		                {
		                    this.TB_MALOTES = null;
		                }
		            }
		            _cO_MALOTE = value;
		        }
		    }
		}private Nullable<int> _cO_MALOTE;

		[DataMember]
		public virtual Nullable<int> CO_GRUPO
		{
		    get
		    {
		        return _cO_GRUPO;
		    }
		    // Same pattern against TB_AGRUPADOR.CO_SEQ_GRUPO. With no TB_AGRUPADOR attached, the
		    // new value is simply stored.
		    set
		    {
		        if (_cO_GRUPO != value)
		        {
		            if (this.TB_AGRUPADOR != null)
		            {
		                if (this.TB_AGRUPADOR.CO_SEQ_GRUPO != value)
		                {
		                    this.TB_AGRUPADOR = null;
		                }
		            }
		            _cO_GRUPO = value;
		        }
		    }
		}private Nullable<int> _cO_GRUPO;

		  
		/// <summary>
		/// Unlike the other three keys, this one is a non-nullable byte, so it always holds a value
		/// from 0 to 255 and defaults to 0 on a new object.
		/// </summary>
		[DataMember]
		public virtual byte CO_TIPO_GRUPO
		{
		    get
		    {
		        return _cO_TIPO_GRUPO;
		    }
		    // Example: key 2 with TA_TIPO_GRUPO keyed 2; setting 7 nulls TA_TIPO_GRUPO and stores
		    // 7.
		    set
		    {
		        if (_cO_TIPO_GRUPO != value)
		        {
		            if (this.TA_TIPO_GRUPO != null)
		            {
		                if (this.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO != value)
		                {
		                    this.TA_TIPO_GRUPO = null;
		                }
		            }
		            _cO_TIPO_GRUPO = value;
		        }
		    }
		}private byte _cO_TIPO_GRUPO;

		  
		/// <summary>
		/// This setter and the three navigation setters below skip the assignment for the same
		/// instance and never update the matching key property.
		/// </summary>
		[DataMember]
		public virtual TB_MALOTES TB_MALOTES
		{
		    get
		    {
		        return _tB_MALOTES;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_MALOTES, value))
		        {
		            _tB_MALOTES = value;
		        }
		    }
		}private TB_MALOTES _tB_MALOTES;

		  
		[DataMember]
		public virtual TA_TIPO_GRUPO TA_TIPO_GRUPO
		{
		    get
		    {
		        return _tA_TIPO_GRUPO;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tA_TIPO_GRUPO, value))
		        {
		            _tA_TIPO_GRUPO = value;
		        }
		    }
		}private TA_TIPO_GRUPO _tA_TIPO_GRUPO;

		  
		[DataMember]
		public virtual TB_AGRUPADOR TB_AGRUPADOR
		{
		    get
		    {
		        return _tB_AGRUPADOR;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_AGRUPADOR, value))
		        {
		            _tB_AGRUPADOR = value;
		        }
		    }
		}private TB_AGRUPADOR _tB_AGRUPADOR;

		  
		[DataMember]
		public virtual TB_DOCUMENTOS TB_DOCUMENTOS
		{
		    get
		    {
		        return _tB_DOCUMENTOS;
		    }
		    set
		    {
		        if (!ReferenceEquals(_tB_DOCUMENTOS, value))
		        {
		            _tB_DOCUMENTOS = value;
		        }
		    }
		}private TB_DOCUMENTOS _tB_DOCUMENTOS;
		#endregion
		
		#region Relacionamento
		
		#endregion

	}
	

}
