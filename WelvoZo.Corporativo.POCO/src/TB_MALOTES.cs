/*
 * Defines TB_MALOTES as a data contract for DataContractSerializer: scalar key columns, navigation
 * references, child collections and computed display text. Each foreign-key setter works with its
 * paired navigation property: changing the key drops a loaded reference whose own key no longer
 * matches, while setting a navigation property never writes back to the key. Collection getters
 * create an empty List on first read, so callers can add items without a null check. IsReference =
 * true makes the serializer keep object identity, so a cycle such as a TB_MALOTES pointing to a
 * TB_MALOTE_ENVIO that points back is written once and referenced rather than recursed.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util.Attributes;
using WelvoZo.Util.Extensions;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType( typeof(TA_CORES))]
    [KnownType( typeof(TB_ITEMS_DIVERGENTES))]
    [KnownType( typeof(TB_MALOTE_ENVIO))]
    [KnownType( typeof(TB_MALOTE_ITENS))]
    [KnownType( typeof(TB_MALOTE_ITENS_RECEBIDOS))]
    [KnownType( typeof(TB_MALOTE_REDISTRIBUICAO))]
    [KnownType( typeof(TB_TRAMITE))]
    [KnownType( typeof(TA_RFID))]
    [KnownType( typeof(VW_UNIDADE))]
    [KnownType( typeof(TB_HISTORICO))]
    [KnownType( typeof(TB_AGRUPADOR))]
    [KnownType( typeof(TB_COLETA_ENVELOPE))]
    public class TB_MALOTES
    {
    	#region Primitive Properties
    	/// <summary>
    	/// Primary key; the CO_MALOTE setters in TB_MALOTE_ENVIO and TB_MALOTE_ITENS compare
    	/// against this value to decide whether to drop their TB_MALOTES reference.
    	/// </summary>
    	[PrimaryKey]
    	[DataMember]
    	public virtual int CO_SEQ_MALOTE
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual int NU_LOTE
    	{
    		get;
    		set;
    	}

    	/// <summary>
    	/// A byte, so 0 to 255. A value of 0 makes DS_TIPO_MALOTE return its stored text instead of
    	/// the enum lookup, and NUMERO_FORMATADO zero-pads this value to two digits.
    	/// </summary>
    	[DataMember]
    	public virtual byte NU_TIPO_MALOTE
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual long NU_MALOTE
    	{
    		get;
    		set;
    	}

    	private byte _cO_COR;
    	[DataMember]
    	public virtual byte CO_COR
    	{
    		get
    		{
    			return _cO_COR;
    		}
    		set
    		{
    			// Assigning the current value is a no-op, so TA_CORES is kept. Otherwise a loaded
    			// TA_CORES whose CO_SEQ_COR differs is dropped: with TA_CORES.CO_SEQ_COR = 2,
    			// setting CO_COR from 2 to 4 nulls TA_CORES.
    			if (_cO_COR != value)
    			{
    				if (this.TA_CORES != null && this.TA_CORES.CO_SEQ_COR != value)
    				{
    					this.TA_CORES = null;
    				}
    				_cO_COR = value;
    			}
    		}
    	}

    	[DataMember]
    	public virtual string ST_SITUACAO
    	{
    		get;
    		set;
    	}

    	[DataMember]
    	public virtual DateTime DT_CADASTRO
    	{
    		get;
    		set;
    	}

    	private Nullable<short> _cO_UNIDADE;
    	[DataMember]
    	public virtual Nullable<short> CO_UNIDADE
    	{
    		get
    		{
    			return _cO_UNIDADE;
    		}
    		set
    		{
    			// Uses lifted comparisons on Nullable<short>, so null to null counts as equal and
    			// does nothing. Setting null while VW_UNIDADE is loaded clears it: going from 5 to
    			// null drops a VW_UNIDADE whose CO_SEQ_UNIDADE is 5.
    			if (_cO_UNIDADE != value)
    			{
    				if (this.VW_UNIDADE != null && this.VW_UNIDADE.CO_SEQ_UNIDADE != value)
    				{
    					this.VW_UNIDADE = null;
    				}
    				_cO_UNIDADE = value;
    			}
    		}
    	}

    	[DataMember]
    	public virtual Nullable<bool> ST_DISTRIBUIDO
    	{
    		get;
    		set;
    	}

    	/// <summary>
    	/// Key of the single TB_TRAMITE held in TB_TRAMITE1, which is separate from the TB_TRAMITE
    	/// collection; changing this key only ever clears TB_TRAMITE1.
    	/// </summary>
    	private Nullable<long> _cO_ULTIMO_TRAMITE;
    	[DataMember]
    	public virtual Nullable<long> CO_ULTIMO_TRAMITE
    	{
    		get
    		{
    			return _cO_ULTIMO_TRAMITE;
    		}
    		set
    		{
    			if (_cO_ULTIMO_TRAMITE != value)
    			{
    				if (this.TB_TRAMITE1 != null && this.TB_TRAMITE1.CO_SEQ_TRAMITE != value)
    				{
    					this.TB_TRAMITE1 = null;
    				}
    				_cO_ULTIMO_TRAMITE = value;
    			}
    		}
    	}

    	[DataMember]
    	public virtual Nullable<int> CO_ARQUIVO
    	{
    		get;
    		set;
    	}

    	private Nullable<int> _cO_LACRE;
    	[DataMember]
    	public virtual Nullable<int> CO_LACRE
    	{
    		get
    		{
    			return _cO_LACRE;
    		}
    		set
    		{
    			if (_cO_LACRE != value)
    			{
    				// CO_LACRE and CO_LACRE_BAG both point into TB_AGRUPADOR by CO_SEQ_GRUPO, each
    				// with its own navigation property, so changing one never clears the other's
    				// reference.
    				if (this.TB_AGRUPADOR_LACRE != null && this.TB_AGRUPADOR_LACRE.CO_SEQ_GRUPO != value)
    				{
    					this.TB_AGRUPADOR_LACRE = null;
    				}
    				_cO_LACRE = value;
    			}
    		}
    	}

    	private Nullable<int> _cO_LACRE_BAG;
    	[DataMember]
    	public virtual Nullable<int> CO_LACRE_BAG
    	{
    		get
    		{
    			return _cO_LACRE_BAG;
    		}
    		set
    		{
    			if (_cO_LACRE_BAG != value)
    			{
    				if (this.TB_AGRUPADOR_LACRE_BAG != null && this.TB_AGRUPADOR_LACRE_BAG.CO_SEQ_GRUPO != value)
    				{
    					this.TB_AGRUPADOR_LACRE_BAG = null;
    				}
    				_cO_LACRE_BAG = value;
    			}
    		}
    	}

    	#endregion

    	#region Navigation Properties

    	private TA_CORES _tA_CORES;
    	[DataMember]
    	public virtual TA_CORES TA_CORES
    	{
    		get
    		{
    			return _tA_CORES;
    		}
    		set
    		{
    			
    			// Navigation setters compare only references. Assigning the same instance does
    			// nothing, and assigning a different one leaves CO_COR untouched, so the key and
    			// the reference can disagree until the key is set.
    			if (!ReferenceEquals(_tA_CORES, value))
    			{
    				
    						_tA_CORES = value;
    			}
    		}
    	}

    	private ICollection<TB_ITEMS_DIVERGENTES> _tB_ITEMS_DIVERGENTES;
    	[DataMember]
    	public virtual ICollection<TB_ITEMS_DIVERGENTES> TB_ITEMS_DIVERGENTES
    	{
    		get
    		{
    			// A null field is replaced by an empty List on the next read, whether it was never
    			// set, was assigned null or was left null by deserialization, so this getter never
    			// returns null.
    			if (_tB_ITEMS_DIVERGENTES == null)
    	{
    	    _tB_ITEMS_DIVERGENTES = new List<TB_ITEMS_DIVERGENTES>();
    	}
    	return _tB_ITEMS_DIVERGENTES;
    		}
    		set
    		{
    			// Stores the caller's collection instance itself, so any later change the caller
    			// makes to that collection shows up here.
    			if (!ReferenceEquals(_tB_ITEMS_DIVERGENTES, value))
    			{
    				
    						_tB_ITEMS_DIVERGENTES = value;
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

    	private ICollection<TB_MALOTE_ITENS> _tB_MALOTE_ITENS;
    	[DataMember]
    	public virtual ICollection<TB_MALOTE_ITENS> TB_MALOTE_ITENS
    	{
    		get
    		{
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

    	private ICollection<TB_MALOTE_ITENS_RECEBIDOS> _tB_MALOTE_ITENS_RECEBIDOS;
    	[DataMember]
    	public virtual ICollection<TB_MALOTE_ITENS_RECEBIDOS> TB_MALOTE_ITENS_RECEBIDOS
    	{
    		get
    		{
    			if (_tB_MALOTE_ITENS_RECEBIDOS == null)
    	{
    	    _tB_MALOTE_ITENS_RECEBIDOS = new List<TB_MALOTE_ITENS_RECEBIDOS>();
    	}
    	return _tB_MALOTE_ITENS_RECEBIDOS;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_MALOTE_ITENS_RECEBIDOS, value))
    			{
    				
    						_tB_MALOTE_ITENS_RECEBIDOS = value;
    			}
    		}
    	}

    	private ICollection<TB_MALOTE_REDISTRIBUICAO> _tB_MALOTE_REDISTRIBUICAO;
    	[DataMember]
    	public virtual ICollection<TB_MALOTE_REDISTRIBUICAO> TB_MALOTE_REDISTRIBUICAO
    	{
    		get
    		{
    			if (_tB_MALOTE_REDISTRIBUICAO == null)
    	{
    	    _tB_MALOTE_REDISTRIBUICAO = new List<TB_MALOTE_REDISTRIBUICAO>();
    	}
    	return _tB_MALOTE_REDISTRIBUICAO;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_MALOTE_REDISTRIBUICAO, value))
    			{
    				
    						_tB_MALOTE_REDISTRIBUICAO = value;
    			}
    		}
    	}

    	private ICollection<TB_TRAMITE> _tB_TRAMITE;
    	[DataMember]
    	public virtual ICollection<TB_TRAMITE> TB_TRAMITE
    	{
    		get
    		{
    			if (_tB_TRAMITE == null)
    	{
    	    _tB_TRAMITE = new List<TB_TRAMITE>();
    	}
    	return _tB_TRAMITE;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_TRAMITE, value))
    			{
    				
    						_tB_TRAMITE = value;
    			}
    		}
    	}

    	private ICollection<TA_RFID> _tA_RFID;
    	[DataMember]
    	public virtual ICollection<TA_RFID> TA_RFID
    	{
    		get
    		{
    			if (_tA_RFID == null)
    	{
    	    _tA_RFID = new List<TA_RFID>();
    	}
    	return _tA_RFID;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tA_RFID, value))
    			{
    				
    						_tA_RFID = value;
    			}
    		}
    	}

    	private VW_UNIDADE _vW_UNIDADE;
    	[DataMember]
    	public virtual VW_UNIDADE VW_UNIDADE
    	{
    		get
    		{
    			return _vW_UNIDADE;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_vW_UNIDADE, value))
    			{
    				
    						_vW_UNIDADE = value;
    			}
    		}
    	}

    	private ICollection<TB_HISTORICO> _tB_HISTORICO;
    	[DataMember]
    	public virtual ICollection<TB_HISTORICO> TB_HISTORICO
    	{
    		get
    		{
    			if (_tB_HISTORICO == null)
    	{
    	    _tB_HISTORICO = new List<TB_HISTORICO>();
    	}
    	return _tB_HISTORICO;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_HISTORICO, value))
    			{
    				
    						_tB_HISTORICO = value;
    			}
    		}
    	}

    	private TB_TRAMITE _tB_TRAMITE1;
    	[DataMember]
    	public virtual TB_TRAMITE TB_TRAMITE1
    	{
    		get
    		{
    			return _tB_TRAMITE1;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_tB_TRAMITE1, value))
    			{
    				
    						_tB_TRAMITE1 = value;
    			}
    		}
    	}

    	private TB_AGRUPADOR _tB_AGRUPADOR_LACRE;
    	[DataMember]
    	public virtual TB_AGRUPADOR TB_AGRUPADOR_LACRE
    	{
    		get
    		{
    			return _tB_AGRUPADOR_LACRE;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_tB_AGRUPADOR_LACRE, value))
    			{
    				
    						_tB_AGRUPADOR_LACRE = value;
    			}
    		}
    	}

    	private TB_AGRUPADOR _tB_AGRUPADOR_LACRE_BAG;
    	[DataMember]
    	public virtual TB_AGRUPADOR TB_AGRUPADOR_LACRE_BAG
    	{
    		get
    		{
    			return _tB_AGRUPADOR_LACRE_BAG;
    		}
    		set
    		{
    			
    			if (!ReferenceEquals(_tB_AGRUPADOR_LACRE_BAG, value))
    			{
    				
    						_tB_AGRUPADOR_LACRE_BAG = value;
    			}
    		}
    	}


    	private ICollection<TB_COLETA_ENVELOPE> _tB_COLETA_ENVELOPE;
    	[DataMember]
    	public virtual ICollection<TB_COLETA_ENVELOPE> TB_COLETA_ENVELOPE
    	{
    		get
    		{
    			if (_tB_COLETA_ENVELOPE == null)
    	{
    	    _tB_COLETA_ENVELOPE = new List<TB_COLETA_ENVELOPE>();
    	}
    	return _tB_COLETA_ENVELOPE;
    		}
    		set
    		{
    			if (!ReferenceEquals(_tB_COLETA_ENVELOPE, value))
    			{
    				
    						_tB_COLETA_ENVELOPE = value;
    			}
    		}
    	}

        #endregion

        #region ### EXTENSÕES DA CLASSE ###

        /// <summary>
        /// Backing text for the three computed properties below. DataContractSerializer does not
        /// run these string.Empty initializers when it rebuilds an object, so after deserialization
        /// a field holds the serialized value, or null if the member was absent.
        /// </summary>
        string _dsTipoMalote = string.Empty;
    	string _nuFormatado = string.Empty;
        string _dsSituacao = string.Empty;

        /// <summary>
        /// Número do malote formatado.
        /// </summary>
        [DataMember]
        public string NUMERO_FORMATADO
        {
            get
            {
                // Built once and cached; IsNullOrEmpty covers both the empty initializer and a
                // null left by deserialization. With NU_TIPO_MALOTE 3 and NU_MALOTE 12345 the
                // result is "EV0312345". A type of 120 gives "EV120" followed by the number,
                // because PadLeft never truncates. Later changes to either number do not show
                // until this property is set to null or empty.
                if (string.IsNullOrEmpty(_nuFormatado))
                {
                    _nuFormatado = string.Format("EV{0}{1}", NU_TIPO_MALOTE.ToString().PadLeft(2, '0'),
                                                 NU_MALOTE.ToString());
                }
                return _nuFormatado;
            }
			set { _nuFormatado = value ;}
        }

        /// <summary>
        /// Descrição do tipo do malote.
        /// </summary>
        [DataMember]
        public string DS_TIPO_MALOTE
        {
            get
            {
                // Type 0 gets no enum lookup and returns whatever the setter stored, which may be
                // empty or null. Any other type is converted through Enums.TipoMalote on every
                // read, and the stored text is ignored.
                if (NU_TIPO_MALOTE == 0)
                {
                    return _dsTipoMalote;
                }

                return ((Enums.TipoMalote) NU_TIPO_MALOTE).ToStringValue();
            }
			set { _dsTipoMalote = value ;}
        }

        /// <summary>
        /// Descrição da situação do malote.
        /// </summary>
        [DataMember]
        public string DS_SITUACAO_MALOTE
        {
            get
            {
                // Compares exactly with string.Empty. A null ST_SITUACAO skips this branch, falls
                // through a switch that matches no case, and returns the stored text unchanged.
                if (ST_SITUACAO == string.Empty)
                {
                    return _dsSituacao;
                }

                // Single-letter codes are case-sensitive. A match also writes the text into
                // _dsSituacao, so it persists as the stored value; "T" yields "Estoque Central".
                // An unknown code such as "Z" or lowercase "e" returns the previous text, which
                // came from an earlier match or from the setter.
                switch (ST_SITUACAO)
                {
                    case "P":
                        _dsSituacao = "Pendente";
                        break;
                    case "D":
                        _dsSituacao = "Disponível";
                        break;
                    case "E":
                        _dsSituacao = "Enviado";
                        break;
                    case "C":
                        _dsSituacao = "Cancelado";
                        break;
                    case "T":
                        _dsSituacao = "Estoque Central";
                        break;
                    case "X":
                        _dsSituacao = "Extraviado";
                        break;
                    case "R":
                        _dsSituacao = "Cadastrado";
                        break;
                }

                return _dsSituacao;
            }
			// Text set here is returned only while ST_SITUACAO is empty, null or unmatched; any
			// known code overwrites it on the next read.
			set { _dsSituacao = value ;}
        }

        #endregion
    }
}
