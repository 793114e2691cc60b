/*
 * Holds one document type with its category key and reference, a lazily created collection of
 * product links and an eagerly created metadata object. Setting CO_DOCCATEG to a value that
 * differs from the loaded TA_CATEG_DOC's CO_SEC_DOCCATEG clears that reference. Assigning
 * TA_CATEG_DOC leaves the key alone.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[KnownType(typeof (TA_CATEG_DOC))]
	[KnownType(typeof (RL_PRODUTO_TIPODOCUMENTO))]
	[Serializable] [DataContract(IsReference = true)]
	public class TB_TIPO_DOCUMENTO
	{
		private byte? _cO_DOCCATEG;
		private TA_CATEG_DOC _tA_CATEG_DOC;
		private ICollection<RL_PRODUTO_TIPODOCUMENTO> _rL_PRODUTO_TIPODOCUMENTO;

        [PrimaryKey]
        [DataMember]public virtual short CO_SEQ_TIPO_DOCUMENTO { get; set; }

        [DataMember]public virtual string DS_TIPO_DOCUMENTO { get; set; }

        [DataMember]
		public virtual byte? CO_DOCCATEG
		{
			get	{ return _cO_DOCCATEG;	}
			set
			{
				// Setting null clears a loaded category unless its key also equals null.
				if (_cO_DOCCATEG != value)
				{
					if (TA_CATEG_DOC != null)
					{
						if (TA_CATEG_DOC.CO_SEC_DOCCATEG != value)
						{
							TA_CATEG_DOC = null;
						}
					}
					_cO_DOCCATEG = value;
				}
			}
		}

        [DataMember]public virtual bool? ST_GENERICO { get; set; }

        [DataMember]public virtual bool ST_ATIVO { get; set; }

        [DataMember]
		public virtual TA_CATEG_DOC TA_CATEG_DOC
		{
			get	{ return _tA_CATEG_DOC;	}
			set
			{
				if (!ReferenceEquals(_tA_CATEG_DOC, value))
				{
					_tA_CATEG_DOC = value;
				}
			}
		}

        [DataMember]
		public virtual ICollection<RL_PRODUTO_TIPODOCUMENTO> RL_PRODUTO_TIPODOCUMENTO
		{
			get	{
			    // The collection is created on first read, so a read never returns null.
			    if (_rL_PRODUTO_TIPODOCUMENTO == null)
			    {
			        _rL_PRODUTO_TIPODOCUMENTO = new List<RL_PRODUTO_TIPODOCUMENTO>();
			    }
			    return _rL_PRODUTO_TIPODOCUMENTO;
			}
			set
			{
				if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO, value))
				{
					_rL_PRODUTO_TIPODOCUMENTO = value;
				}
			}
		}
        
		/// <summary>
		/// The initializer fills this only when the object is constructed with new. The setter
		/// accepts null, and DataContractSerializer builds objects without running initializers, so
		/// this can be null after an assignment or after deserialization.
		/// </summary>
		private TA_TIPO_METADATA _tipoMetadataPrincipal = new TA_TIPO_METADATA();
		[DataMember]
		public TA_TIPO_METADATA TipoMetadataPrincipal
		{
			get { return _tipoMetadataPrincipal; }
			set { _tipoMetadataPrincipal = value; }
		}
	}
}
