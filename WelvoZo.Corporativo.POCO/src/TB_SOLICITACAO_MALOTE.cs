/*
 * Holds one request with its dates and quantities, four unit or user keys, the matching view
 * objects and three display-name strings. Each key setter clears its view reference when the new
 * key no longer equals that view's own key, and leaves it when they match. The view setters store
 * objects without changing keys. The three name strings at the end are independent fields, not
 * read from the view objects, so they hold whatever the caller puts there.
 */
using System;

using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[KnownType(typeof (VW_UNIDADE))]
	[KnownType(typeof (VW_USUARIO))]
	[Serializable] [DataContract(IsReference = true)]
	public class TB_SOLICITACAO_MALOTE
	{
		/// <summary>
		/// Three users are tracked separately by role, each with its own decimal key and VW_USUARIO
		/// reference.
		/// </summary>
		private short _cO_UNIDADE;
		private decimal _cO_USUARIO_SOLIC;
		private decimal? _cO_USUARIO_ATEND;
		private decimal? _cO_USUARIO_REJEICAO;
		private VW_UNIDADE _vW_UNIDADE;
		private VW_USUARIO _vW_USUARIO_SOLIC;
		private VW_USUARIO _vW_USUARIO_ATEND;
		private VW_USUARIO _vW_USUARIO_REJEICAO;

		private string _nomeUsuario;
	    private string _nomeUsuarioAtendimento;
	    private string _nomeUnidade;

        [PrimaryKey]
        [DataMember]public virtual int CO_SEQ_SOLICMALOTE { get; set; }

        [DataMember]public virtual DateTime DT_SOLICITACAO { get; set; }

        [DataMember]public virtual DateTime? DT_ATENDIDO { get; set; }

        [DataMember]public virtual short QT_SOLICITADA { get; set; }

        [DataMember]public virtual short? QT_ATENDIDA { get; set; }

        [DataMember]public virtual string ST_ATENDIMENTO { get; set; }

        [DataMember]
		public virtual short CO_UNIDADE
		{
			get	{ return _cO_UNIDADE;	}
			set
			{
				// An unchanged key does nothing. Example: with a VW_UNIDADE whose CO_SEQ_UNIDADE
				// is 10, a new key of 12 drops VW_UNIDADE and stores 12, while a new key of 10
				// keeps it.
				if (_cO_UNIDADE != value)
				{
					if (VW_UNIDADE != null)
					{
						if (VW_UNIDADE.CO_SEQ_UNIDADE != value)
						{
							VW_UNIDADE = null;
						}
					}
					_cO_UNIDADE = value;
				}
			}
		}

        [DataMember]
		public virtual decimal CO_USUARIO_SOLIC
		{
			get	{ return _cO_USUARIO_SOLIC;	}
			set
			{
				if (_cO_USUARIO_SOLIC != value)
				{
					if (VW_USUARIO_SOLIC != null)
					{
						if (VW_USUARIO_SOLIC.CO_SEQ_USUARIO != value)
						{
							VW_USUARIO_SOLIC = null;
						}
					}
					_cO_USUARIO_SOLIC = value;
				}
			}
		}

        [DataMember]
		public virtual decimal? CO_USUARIO_ATEND
		{
			get	{ return _cO_USUARIO_ATEND;	}
			set
			{
				// Because this key is nullable, setting null clears a loaded VW_USUARIO_ATEND
				// unless its CO_SEQ_USUARIO also equals null.
				if (_cO_USUARIO_ATEND != value)
				{
					if (VW_USUARIO_ATEND != null)
					{
						if (VW_USUARIO_ATEND.CO_SEQ_USUARIO != value)
						{
							VW_USUARIO_ATEND = null;
						}
					}
					_cO_USUARIO_ATEND = value;
				}
			}
		}

        [DataMember]
		public virtual decimal? CO_USUARIO_REJEICAO
		{
			get	{ return _cO_USUARIO_REJEICAO;	}
			set
			{
				if (_cO_USUARIO_REJEICAO != value)
				{
					if (VW_USUARIO_REJEICAO != null)
					{
						if (VW_USUARIO_REJEICAO.CO_SEQ_USUARIO != value)
						{
							VW_USUARIO_REJEICAO = null;
						}
					}
					_cO_USUARIO_REJEICAO = value;
				}
			}
		}

        [DataMember]public virtual string DS_MOTIVO_REJEICAO { get; set; }

        [DataMember]public virtual DateTime? DT_REJEICAO { get; set; }

        /// <summary>
        /// This flag is non-nullable, so it reads false until set.
        /// </summary>
        [DataMember]
		public virtual bool ST_REGULARIZADO { get; set; }

        [DataMember]
		public virtual VW_UNIDADE VW_UNIDADE
		{
			get	{ return _vW_UNIDADE;	}
			set
			{
				if (!ReferenceEquals(_vW_UNIDADE, value))
				{
					_vW_UNIDADE = value;
				}
			}
		}

        [DataMember]
		public virtual VW_USUARIO VW_USUARIO_SOLIC
		{
			get	{ return _vW_USUARIO_SOLIC;	}
			set
			{
				// Setting the view leaves CO_USUARIO_SOLIC as it was. A later change of the key to
				// a different value clears this view, so assign the view after the key.
				if (!ReferenceEquals(_vW_USUARIO_SOLIC, value))
				{
					_vW_USUARIO_SOLIC = value;
				}
			}
		}

        [DataMember]
		public virtual VW_USUARIO VW_USUARIO_ATEND
		{
			get	{ return _vW_USUARIO_ATEND;	}
			set
			{
				if (!ReferenceEquals(_vW_USUARIO_ATEND, value))
				{
					_vW_USUARIO_ATEND = value;
				}
			}
		}

        [DataMember]
		public virtual VW_USUARIO VW_USUARIO_REJEICAO
		{
			get	{ return _vW_USUARIO_REJEICAO;	}
			set
			{
				if (!ReferenceEquals(_vW_USUARIO_REJEICAO, value))
				{
					_vW_USUARIO_REJEICAO = value;
				}
			}
		}

		#region campos utilitários

		/// <summary>
		/// This is a plain, non-virtual member, unlike the mapped properties above, and it is still
		/// serialized because of [DataMember].
		/// </summary>
		[DataMember]
		public string NomeUsuarioSolicitante
		{
			get { return _nomeUsuario; }
			set { _nomeUsuario = value; }
		}

		[DataMember]
		public string NomeUsuarioAtendimento
		{
			get { return _nomeUsuarioAtendimento; }
			set { _nomeUsuarioAtendimento = value; }
		}


		[DataMember]
		public string NomeUnidade
		{
			get { return _nomeUnidade; }
			set { _nomeUnidade = value; }
		}

		#endregion
	}
}
