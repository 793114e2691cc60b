/*
 * Entity for a file linked to one TB_DOCUMENTOS, holding the raw bytes, extension, description,
 * active flag, dates and user codes, DS_CAMINHO_AZURE, a Guid and hash strings. CO_DOCUMENTO is
 * the key for that link. Its setter detaches a TB_DOCUMENTOS whose CO_SEQ_DOCUMENTO differs from
 * the new value. Setting TB_DOCUMENTOS never changes CO_DOCUMENTO, so code assigning the reference
 * must set the key as well.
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
	[KnownType(typeof(TB_DOCUMENTOS))]
	public  class TA_DOCUMENTO_ARQUIVO
	{
		#region Properties

		#endregion

		#region Base

		#endregion
		
		 #region Property
		 [PrimaryKey]
		[DataMember]
		public virtual int CO_SEQ_ARQUIVO { get; set; }

		  
		[DataMember]
		public virtual long CO_DOCUMENTO
		{
		    get
		    {
		        return _cO_DOCUMENTO;
		    }
		    // Example: key 10 with TB_DOCUMENTOS.CO_SEQ_DOCUMENTO 10; setting 12 clears
		    // TB_DOCUMENTOS and stores 12. Setting 10 again is a no-op. With no reference
		    // attached, only the key changes.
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
		}private long _cO_DOCUMENTO;

		[DataMember]
		public virtual string DS_EXTENSAO { get; set; }

		/// <summary>
		/// The whole file content sits in this array and is serialized with the entity, so a large
		/// file makes both the object and any message carrying it large.
		/// </summary>
		[DataMember]
		public virtual byte[] BB_ARQUIVO { get; set; }

		[DataMember]
		public virtual string DS_DESCRICAO { get; set; }

		[DataMember]
		public virtual bool ST_ATIVO { get; set; }

		[DataMember]
		public virtual Nullable<System.DateTime> DT_CADASTRO { get; set; }

		[DataMember]
		public virtual Nullable<System.DateTime> DT_REMOCAO { get; set; }

		/// <summary>
		/// Both user codes are Nullable&lt;decimal&gt;, so null means no user recorded.
		/// </summary>
		[DataMember]
		public virtual Nullable<decimal> CO_USUARIO_CADASTRO { get; set; }

		[DataMember]
		public virtual Nullable<decimal> CO_USUARIO_REMOCAO { get; set; }

		[DataMember]
		public virtual string DS_CAMINHO_AZURE { get; set; }

		[DataMember]
		public virtual Nullable<bool> ST_REPOSITORIO_TEMP { get; set; }

		[DataMember]
		public virtual Nullable<System.Guid> ID_HCP { get; set; }

		[DataMember]
		public virtual string DS_HASH { get; set; }

		[DataMember]
		public virtual string DS_GUID { get; set; }

		  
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
