/*
 * Holds one record of scalar keys, amounts, dates and flags, plus four object references that the
 * data contract serializer carries with it. Each of four keys is tied to its reference: setting
 * the key to a value that differs from the loaded reference's own key sets that reference to null,
 * while an equal key leaves it in place. The reference setters store the object without touching
 * the key, so call order matters. Assigning a reference after its key keeps both even when they
 * disagree, and changing the key afterwards can clear the reference.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	/// <summary>
	/// IsReference on the contract below makes the serializer keep object identity, so a shared or
	/// cyclic reference is written once and restored as the same instance.
	/// </summary>
	[KnownType(typeof (TB_UNIDADE))]
	[KnownType(typeof (RL_PRODUTO_TIPODOCUMENTO))]
	[KnownType(typeof (TB_PESSOA))]
	[KnownType(typeof (TB_PRODUTO_CLIENTE))]
	[Serializable] [DataContract(IsReference = true)]
	public class TB_PROPOSTA
	{
	    /// <summary>
	    /// These are the backing fields for the four linked keys and their references; the
	    /// reference fields are changed only through their property setters.
	    /// </summary>
	    private int _cO_PRODUTO_CLIENTE;
		private short? _cO_UNIDADE;
		private int _cO_SEGURADO;
		private int? _cO_PRODUTO_TIPODOC;
		private TB_UNIDADE _tB_UNIDADE;
		private RL_PRODUTO_TIPODOCUMENTO _rL_PRODUTO_TIPODOCUMENTO;
		private TB_PESSOA _tB_PESSOA;
		private TB_PRODUTO_CLIENTE _tB_PRODUTO_CLIENTE;

        /// <summary>
        /// This is the only member of this type marked [PrimaryKey].
        /// </summary>
        [PrimaryKey]
        [DataMember]public virtual long CO_SEQ_PROPOSTA { get; set; }

        [DataMember]public virtual long NU_PROPOSTA { get; set; }

	    [DataMember]
	    public virtual int CO_PRODUTO_CLIENTE
	    {
	        get
	        {
	            return _cO_PRODUTO_CLIENTE;
	        }
	        set
	        {
	            // Nothing happens when the key is unchanged. Example: with the key at 5 and a
	            // loaded TB_PRODUTO_CLIENTE whose CO_SEQ_PRODUTO_CLIENTE is 5, setting 7 sets the
	            // reference to null and stores 7, while setting 5 again keeps both.
	            if (_cO_PRODUTO_CLIENTE != value)
	            {
	                if (TB_PRODUTO_CLIENTE != null)
	                {
	                    if (TB_PRODUTO_CLIENTE.CO_SEQ_PRODUTO_CLIENTE != value)
	                    {
	                        TB_PRODUTO_CLIENTE = null;
	                    }
	                }
	                _cO_PRODUTO_CLIENTE = value;
	            }
	        }
	    }

	    [DataMember]
		public virtual short? CO_UNIDADE
		{
			get	{ return _cO_UNIDADE;	}
			set
			{
				// The nullable key follows the same rule: setting null clears a loaded TB_UNIDADE
				// unless its CO_SEQ_UNIDADE also compares equal to null.
				if (_cO_UNIDADE != value)
				{
					if (TB_UNIDADE != null)
					{
						if (TB_UNIDADE.CO_SEQ_UNIDADE != value)
						{
							TB_UNIDADE = null;
						}
					}
					_cO_UNIDADE = value;
				}
			}
		}

        [DataMember]public virtual Int32? NU_INDICADOR { get; set; }

	    [DataMember]
		public virtual int CO_SEGURADO
		{
			get	{ return _cO_SEGURADO;	}
			set
			{
				if (_cO_SEGURADO != value)
				{
					if (TB_PESSOA != null)
					{
						if (TB_PESSOA.CO_SEQ_PESSOAS != value)
						{
							TB_PESSOA = null;
						}
					}
					_cO_SEGURADO = value;
				}
			}
		}

        [DataMember]public virtual decimal VL_IMPORTANCIA_SEGURADA { get; set; }

        [DataMember]public virtual decimal VL_PREMIO { get; set; }

        [DataMember]public virtual DateTime DT_IMPORTACAO { get; set; }

        [DataMember]public virtual DateTime DT_VENDA { get; set; }

        /// <summary>
        /// This date is nullable, unlike DT_VENDA and DT_IMPORTACAO, which read as
        /// DateTime.MinValue until set.
        /// </summary>
        [DataMember]public virtual DateTime? DT_PAGAMENTO { get; set; }

        [DataMember]public virtual string ST_ORIGEM { get; set; }

        [DataMember]public virtual decimal? VL_PAGO { get; set; }

	    [DataMember]
		public virtual int? CO_PRODUTO_TIPODOC
		{
			get	{ return _cO_PRODUTO_TIPODOC;	}
			set
			{
				// The same key-versus-reference check applies here, against
				// RL_PRODUTO_TIPODOCUMENTO.CO_SEQ_PRODUTO_TIPODOC.
				if (_cO_PRODUTO_TIPODOC != value)
				{
					if (RL_PRODUTO_TIPODOCUMENTO != null)
					{
						if (RL_PRODUTO_TIPODOCUMENTO.CO_SEQ_PRODUTO_TIPODOC != value)
						{
							RL_PRODUTO_TIPODOCUMENTO = null;
						}
					}
					_cO_PRODUTO_TIPODOC = value;
				}
			}
		}

        [DataMember]public virtual long? CO_DOCUMENTO { get; set; }

        [DataMember]public virtual DateTime? DT_PROTOCOLO { get; set; }

        [DataMember]public virtual short? NU_GRUPO { get; set; }

        [DataMember]public virtual short? NU_COTA { get; set; }

        [DataMember]public virtual short? NU_VERSAO { get; set; }

        [DataMember]public virtual bool? ST_ASSINATURA { get; set; }

        [DataMember]public virtual byte? ST_STATUS_SIAS { get; set; }

        [DataMember]public virtual DateTime? DT_CONSULTA_SIAS { get; set; }

        [DataMember]public virtual DateTime? DT_ACEITACAO { get; set; }

        [DataMember]public virtual decimal? CO_USUARIO_ACEITACAO { get; set; }

        [DataMember]
		public virtual TB_UNIDADE TB_UNIDADE
		{
			get	{ return _tB_UNIDADE;	}
			set
			{
				// The setter only stores the new object and does not update CO_UNIDADE to match,
				// so the key and this reference can disagree until the key is set again.
				if (!ReferenceEquals(_tB_UNIDADE, value))
				{
					_tB_UNIDADE = value;
				}
			}
		}

        [DataMember]
		public virtual RL_PRODUTO_TIPODOCUMENTO RL_PRODUTO_TIPODOCUMENTO
		{
			get	{ return _rL_PRODUTO_TIPODOCUMENTO;	}
			set
			{
				if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO, value))
				{
					_rL_PRODUTO_TIPODOCUMENTO = value;
				}
			}
		}

        [DataMember]
		public virtual TB_PESSOA TB_PESSOA
		{
			get	{ return _tB_PESSOA;	}
			set
			{
				if (!ReferenceEquals(_tB_PESSOA, value))
				{
					_tB_PESSOA = value;
				}
			}
		}

        [DataMember]
		public virtual TB_PRODUTO_CLIENTE TB_PRODUTO_CLIENTE
		{
			get	{ return _tB_PRODUTO_CLIENTE;	}
			set
			{
				if (!ReferenceEquals(_tB_PRODUTO_CLIENTE, value))
				{
					_tB_PRODUTO_CLIENTE = value;
				}
			}
		}

	}
}
