/*
 * Defines TB_MALOTE_ENVIO, a data contract whose primary key CO_MALOTE is also compared against
 * the CO_SEQ_MALOTE of its TB_MALOTES, so the record links to its TB_MALOTES through its own key.
 * It carries origin and destination unit codes with paired VW_UNIDADE references, an optional
 * TB_FILA_PROCESSO link and a lazily created TB_MALOTE_ITENS collection. As in TB_MALOTES, key
 * setters drop a loaded reference whose key no longer matches, and reference setters leave the
 * keys alone.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util.Attributes;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType( typeof(TB_FILA_PROCESSO))]
    [KnownType( typeof(TB_MALOTES))]
    [KnownType( typeof(TB_MALOTE_ITENS))]
    [KnownType( typeof(VW_UNIDADE))]
    public class TB_MALOTE_ENVIO
    {
        /// <summary>
        /// UnidadeDestino and UnidadeOrigem are plain TB_UNIDADE objects. They are not virtual and
        /// not tied to CO_UNID_DESTINO, CO_UNID_ORIGEM or the VW_UNIDADE references. A fresh
        /// instance exists only when the object is built with new, because deserialization skips
        /// field initializers.
        /// </summary>
        private TB_UNIDADE _unidadeDestino = new TB_UNIDADE();

        [DataMember]
        public TB_UNIDADE UnidadeDestino
        {
            get { return _unidadeDestino; }
            set { _unidadeDestino = value; }
        }

        private TB_UNIDADE _unidadeOrigem = new TB_UNIDADE();

        [DataMember]
        public TB_UNIDADE UnidadeOrigem
        {
            get { return _unidadeOrigem; }
            set { _unidadeOrigem = value; }
        }

    	#region Primitive Properties
    	private int _cO_MALOTE;
		
		/// <remarks>
		/// Código do Malote na tabela "TB_MALOTE_ENVIO"
		/// </remarks>
    	[PrimaryKey]
    	[DataMember]
    	public virtual int CO_MALOTE
    	{
    		get
    		{
    			return _cO_MALOTE;
    		}
    		set
    		{
    			// Changing the primary key also drops a TB_MALOTES whose CO_SEQ_MALOTE differs;
    			// setting 10 to 11 clears a loaded TB_MALOTES with key 10.
    			if (_cO_MALOTE != value)
    			{
    				if (this.TB_MALOTES != null && this.TB_MALOTES.CO_SEQ_MALOTE != value)
    				{
    					this.TB_MALOTES = null;
    				}
    				_cO_MALOTE = value;
    			}
    		}
    	}
		
    	private short _cO_UNID_ORIGEM;
		
		/// <remarks>
		/// Código da origem da unidade.
		/// </remarks>
    	[DataMember]
    	public virtual short CO_UNID_ORIGEM
    	{
    		get
    		{
    			return _cO_UNID_ORIGEM;
    		}
    		set
    		{
    			// CO_UNID_ORIGEM is a non-nullable short, so it starts at 0 and cannot be null.
    			// The check clears VW_UNIDADE_ORIGEM when its CO_SEQ_UNIDADE differs from the new
    			// code, and CO_UNID_DESTINO below does the same for VW_UNIDADE_DESTINO.
    			if (_cO_UNID_ORIGEM != value)
    			{
    				if (VW_UNIDADE_ORIGEM != null && VW_UNIDADE_ORIGEM.CO_SEQ_UNIDADE != value)
    				{
    					VW_UNIDADE_ORIGEM = null;
    				}
    				_cO_UNID_ORIGEM = value;
    			}
    		}
    	}
		
    	private short _cO_UNID_DESTINO;
		
		/// <remarks>
		/// Código da unidade de destino.
		/// </remarks>
    	[DataMember]
    	public virtual short CO_UNID_DESTINO
    	{
    		get
    		{
    			return _cO_UNID_DESTINO;
    		}
    		set
    		{
    			if (_cO_UNID_DESTINO != value)
    			{
    				if (VW_UNIDADE_DESTINO != null && VW_UNIDADE_DESTINO.CO_SEQ_UNIDADE != value)
    				{
    					VW_UNIDADE_DESTINO = null;
    				}
    				_cO_UNID_DESTINO = value;
    			}
    		}
    	}
		
    	private Nullable<int> _cO_FILA_PROCESSO;
		
		/// <remarks>
		/// Código de rastreabilidade da fila de processamento.
		/// </remarks>
    	[DataMember]
    	public virtual Nullable<int> CO_FILA_PROCESSO
    	{
    		get
    		{
    			return _cO_FILA_PROCESSO;
    		}
    		set
    		{
    			// Nullable key: setting null clears a loaded TB_FILA_PROCESSO whose CO_SEQ_FILA
    			// has a value, and setting null when the key is already null does nothing.
    			if (_cO_FILA_PROCESSO != value)
    			{
    				if (this.TB_FILA_PROCESSO != null && this.TB_FILA_PROCESSO.CO_SEQ_FILA != value)
    				{
    					this.TB_FILA_PROCESSO = null;
    				}
    				_cO_FILA_PROCESSO = value;
    			}
    		}
    	}
		
    	/// <remarks>
		/// Informações do destino.
		/// </remarks>
		[DataMember]
    	public virtual string TX_INFO_DESTINATARIO
    	{
    		get;
    		set;
    	}
		
    	/// <remarks>
		/// Data de envio do malote.
		/// </remarks>
		[DataMember]
    	public virtual Nullable<System.DateTime> DT_ENVIO
    	{
    		get;
    		set;
    	}
		
    	[DataMember]
    	public virtual System.DateTime DT_CRIACAO
    	{
    		get;
    		set;
    	}
		
    	/// <remarks>
		/// Para que malote foi enviado
		/// </remarks>
		[DataMember]
    	public virtual string TX_DESCRICAO
    	{
    		get;
    		set;
    	}
		
    	/// <remarks>
		/// Indica se o a origem do malote ou se o destino do malote é a unidade.
		/// </remarks>
		[DataMember]
    	public virtual bool ST_ORIGEM_UNIDADE
    	{
    		get;
    		set;
    	}

    	#endregion

    	#region Navigation Properties
		
    	private TB_FILA_PROCESSO _tB_FILA_PROCESSO;
    	[DataMember]
    	public virtual TB_FILA_PROCESSO TB_FILA_PROCESSO
    	{
    		get
    		{
    			return _tB_FILA_PROCESSO;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_tB_FILA_PROCESSO, value))
    			{
    				
    						_tB_FILA_PROCESSO = value;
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
		
    	private ICollection<TB_MALOTE_ITENS> _tB_MALOTE_ITENS;
    	[DataMember]
    	public virtual ICollection<TB_MALOTE_ITENS> TB_MALOTE_ITENS
    	{
    		get
    		{
    			// Created empty on first read. Each TB_MALOTE_ITENS holds one CO_MALOTE that its
    			// own setter checks against both this record and TB_MALOTES.
    			if (_tB_MALOTE_ITENS == null)
    	{
    	    _tB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>();
    	}
    	return _tB_MALOTE_ITENS;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_MALOTE_ITENS, value))
    			{
    				
    						_tB_MALOTE_ITENS = value;
    			}
    		}
    	}
		
    	private VW_UNIDADE _vW_UNIDADE_ORIGEM;
    	[DataMember]
    	public virtual VW_UNIDADE VW_UNIDADE_ORIGEM
    	{
    		get
    		{
    			return _vW_UNIDADE_ORIGEM;
    		}
    		set
    		{
    			
    			// Reference setters only swap the instance and never update CO_UNID_ORIGEM or
    			// CO_UNID_DESTINO, so the code and the view object can disagree.
    			if (!ReferenceEquals(_vW_UNIDADE_ORIGEM, value))
    			{
    				
    						_vW_UNIDADE_ORIGEM = value;
    			}
    		}
    	}
		
    	private VW_UNIDADE _vW_UNIDADE_DESTINO;
    	[DataMember]
    	public virtual VW_UNIDADE VW_UNIDADE_DESTINO
    	{
    		get
    		{
    			return _vW_UNIDADE_DESTINO;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_vW_UNIDADE_DESTINO, value))
    			{
    				
    						_vW_UNIDADE_DESTINO = value;
    			}
    		}
    	}

        #endregion
    }
}
