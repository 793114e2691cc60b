/*
 * Defines TB_MALOTE_ITENS, an item entity with links to an item type, an optional document and an
 * optional TB_AGRUPADOR group. Its single CO_MALOTE key is checked against both
 * TB_MALOTE_ENVIO.CO_MALOTE and TB_MALOTES.CO_SEQ_MALOTE, matching how TB_MALOTE_ENVIO shares its
 * key value with TB_MALOTES. Key setters drop references whose key no longer matches, and
 * reference setters never touch the keys.
 */
using System;
using WelvoZo.Util.Attributes;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType( typeof(TA_TIPOITEM_MALOTE))]
    [KnownType( typeof(TB_MALOTE_ENVIO))]
    [KnownType( typeof(TB_MALOTES))]
    [KnownType( typeof(TB_DOCUMENTOS))]
    [KnownType( typeof(TB_AGRUPADOR))]
    public class TB_MALOTE_ITENS
    {
    	#region Primitive Properties
		
    	[PrimaryKey]
    	[DataMember]
    	public virtual int CO_SEQ_ITEMMALOTE
    	{
    		get;
    		set;
    	}
		
    	private int _cO_MALOTE;
    	[DataMember]
    	public virtual int CO_MALOTE
    	{
    		get
    		{
    			return _cO_MALOTE;
    		}
    		set
    		{
    			// The two checks run independently. With CO_MALOTE 7 and both parents loaded with
    			// key 7, setting 8 nulls both TB_MALOTE_ENVIO and TB_MALOTES. If only one parent
    			// is loaded, only that one is cleared, and a parent whose key already equals 8 is
    			// kept.
    			if (_cO_MALOTE != value)
    			{
    				if (this.TB_MALOTE_ENVIO != null && this.TB_MALOTE_ENVIO.CO_MALOTE != value)
    				{
    					this.TB_MALOTE_ENVIO = null;
    				}
    				if (this.TB_MALOTES != null && this.TB_MALOTES.CO_SEQ_MALOTE != value)
    				{
    					this.TB_MALOTES = null;
    				}
    				_cO_MALOTE = value;
    			}
    		}
    	}
		
    	private byte _cO_TIPOITEM_MALOTE;
		
		/// <remarks>
		/// Referencia identificador único do tipo do item do malote.
		/// </remarks>
    	[DataMember]
    	public virtual byte CO_TIPOITEM_MALOTE
    	{
    		get
    		{
    			return _cO_TIPOITEM_MALOTE;
    		}
    		set
    		{
    			// This byte key is compared with TA_TIPOITEM_MALOTE.CO_SEQ_TIPOITEM_MALOTE, and a
    			// mismatch drops the loaded item type.
    			if (_cO_TIPOITEM_MALOTE != value)
    			{
    				if (this.TA_TIPOITEM_MALOTE != null && this.TA_TIPOITEM_MALOTE.CO_SEQ_TIPOITEM_MALOTE != value)
    				{
    					this.TA_TIPOITEM_MALOTE = null;
    				}
    				_cO_TIPOITEM_MALOTE = value;
    			}
    		}
    	}
		
    	private Nullable<long> _cO_DOCUMENTO;
    	[DataMember]
    	public virtual Nullable<long> CO_DOCUMENTO
    	{
    		get
    		{
    			return _cO_DOCUMENTO;
    		}
    		set
    		{
    			// Nullable key: going from a document number to null drops a loaded TB_DOCUMENTOS
    			// whose CO_SEQ_DOCUMENTO has a value, and null to null does nothing.
    			if (_cO_DOCUMENTO != value)
    			{
    				if (this.TB_DOCUMENTOS != null && this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
    				{
    					this.TB_DOCUMENTOS = null;
    				}
    				_cO_DOCUMENTO = value;
    			}
    		}
    	}

    	/// <summary>
    	/// A plain value with no navigation partner; nothing here keeps it equal to the
    	/// CO_UNID_DESTINO of the TB_MALOTE_ENVIO.
    	/// </summary>
    	[DataMember]
    	public virtual Nullable<short> CO_UNID_DESTINO
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual string TX_DESCRICAO
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual string TX_INFO_DESTINATARIO
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual bool ST_ACEITE
    	{
    		get;
    		set;
    	}

    	/// <summary>
    	/// CO_USUARIO_CADASTRO and CO_USUARIO_ACEITE are nullable decimals with no paired
    	/// reference, so no setter logic depends on them.
    	/// </summary>
    	[DataMember]
    	public virtual Nullable<decimal> CO_USUARIO_CADASTRO
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual Nullable<decimal> CO_USUARIO_ACEITE
    	{
    		get;
    		set;
    	}

    	private Nullable<int> _cO_GRUPO;
    	[DataMember]
    	public virtual Nullable<int> CO_GRUPO
    	{
    		get
    		{
    			return _cO_GRUPO;
    		}
    		set
    		{
    			// Follows the same pattern for the group link: a new CO_GRUPO drops a TB_AGRUPADOR
    			// whose CO_SEQ_GRUPO differs.
    			if (_cO_GRUPO != value)
    			{
    				if (this.TB_AGRUPADOR != null && this.TB_AGRUPADOR.CO_SEQ_GRUPO != value)
    				{
    					this.TB_AGRUPADOR = null;
    				}
    				_cO_GRUPO = value;
    			}
    		}
    	}

    	#endregion

    	#region Navigation Properties
		
    	private TA_TIPOITEM_MALOTE _tA_TIPOITEM_MALOTE;
    	[DataMember]
    	public virtual TA_TIPOITEM_MALOTE TA_TIPOITEM_MALOTE
    	{
    		get
    		{
    			return _tA_TIPOITEM_MALOTE;
    		}
    		set
    		{
    			
    			// No reference setter in this class writes CO_TIPOITEM_MALOTE, CO_MALOTE,
    			// CO_DOCUMENTO or CO_GRUPO, so relinking through a reference alone leaves the old
    			// key in place.
    			if (!ReferenceEquals(_tA_TIPOITEM_MALOTE, value))
    			{
    				
    						_tA_TIPOITEM_MALOTE = value;
    			}
    		}
    	}
		
    	private TB_MALOTE_ENVIO _tB_MALOTE_ENVIO;
    	[DataMember]
    	public virtual TB_MALOTE_ENVIO TB_MALOTE_ENVIO
    	{
    		get
    		{
    			return _tB_MALOTE_ENVIO;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_tB_MALOTE_ENVIO, value))
    			{
    				
    						_tB_MALOTE_ENVIO = value;
    			}
    		}
    	}
		
    	private TB_MALOTES _tB_MALOTES;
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
    	}
		
    	private TB_DOCUMENTOS _tB_DOCUMENTOS;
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
    	}

    	private TB_AGRUPADOR _tB_AGRUPADOR;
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
    	}

        #endregion
    }
}
