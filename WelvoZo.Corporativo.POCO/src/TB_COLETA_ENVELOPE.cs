/*
 * Holds a record keyed by CO_SEQ_COLETA whose scalar fields sit beside two single references
 * (TB_MALOTES, VW_UNIDADE_CORRETORA) and two lazily created lists (TB_COLETA_RETIFICACAO,
 * TB_COLETA_ENVELOPE_HISTORICO). The key fields CO_MALOTE and CO_UNIDADE_CORRETORA are tied to
 * those references. Changing a key drops a loaded reference whose own key no longer matches, while
 * assigning a reference never touches the key. The members at the end carry plain values such as a
 * user name and state codes with no link logic, except CNPJ_CORRETORA, which is computed from the
 * loaded unit. Everything is exposed for data-contract serialization with object references
 * preserved.
 */
namespace WelvoZo.Corporativo.POCO
{
    using System; 
    using System.Data.Objects.DataClasses; 
    using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using WelvoZo.Util.Attributes;	
	using WelvoZo.Corporativo.POCO.Interfaces;
	using WelvoZo.Corporativo.POCO.Util;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using System.ComponentModel.DataAnnotations;
	
	/// <summary>
    /// No Metadata Documentation available.
    /// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[KnownType(typeof(TB_MALOTES))]
	[KnownType(typeof(TB_COLETA_RETIFICACAO))]
	[KnownType(typeof(VW_UNIDADE))]
	[KnownType(typeof(TB_COLETA_ENVELOPE_HISTORICO))]
	public class TB_COLETA_ENVELOPE 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_COLETA
		{
			 get;
			 set;
		}
		
		private int _cO_MALOTE;
		[DataMember()]
		public virtual int CO_MALOTE
		{
			get { return _cO_MALOTE; }
			set
			{
				// Assigning the value already held stops here and leaves TB_MALOTES untouched.
				if (_cO_MALOTE != value)
				{
					// Example: with TB_MALOTES loaded and its CO_SEQ_MALOTE equal to 5, setting
					// CO_MALOTE to 7 nulls TB_MALOTES, while changing it from some other value to
					// 5 keeps it. With nothing loaded, only the key changes.
					if (TB_MALOTES != null)
					{
						if (TB_MALOTES.CO_SEQ_MALOTE != value)
						{
							TB_MALOTES = null;
						}
					}
					_cO_MALOTE = value;
				}
			}
		}
	
		[DataMember()]
		public virtual System.Int64 NU_MALOTE
		{
			 get;
			 set;
		}
	
		private short _cO_UNIDADE_CORRETORA;
		[DataMember()]
		public virtual short CO_UNIDADE_CORRETORA
		{
			get { return _cO_UNIDADE_CORRETORA; }
			set
			{
				// Same rule as CO_MALOTE. A new value that differs from
				// VW_UNIDADE_CORRETORA.CO_SEQ_UNIDADE clears the loaded unit, which also makes
				// CNPJ_CORRETORA return an empty string until a unit is assigned again.
				if (_cO_UNIDADE_CORRETORA != value)
				{
					if (VW_UNIDADE_CORRETORA != null)
					{
						if (VW_UNIDADE_CORRETORA.CO_SEQ_UNIDADE != value)
						{
							VW_UNIDADE_CORRETORA = null;
						}
					}
					_cO_UNIDADE_CORRETORA = value;
				}
			}
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_CORRETORA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_ENDERECO_CORRETORA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<short> CO_UNIDADE_JAD
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_JAD
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_EXPEDICAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_COLETA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual System.Int32 ST_SITUACAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_AGENDAMENTO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual decimal CO_USUARIO_RESPONSAVEL
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_INCLUSAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<short> CO_UNIDADE_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_ENDERECO_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_FIM_COLETA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<int> NU_DIA_ATRASO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_CANCELAMENTO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string TX_JUSTIFICATIVA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<bool> BT_JUSTIFICATIVA_ALTERADA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_ALTERACAO_JUSTIFICATIVA
		{
			 get;
			 set;
		}
	
		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private TB_MALOTES _tB_MALOTES;
		[DataMember()]
		public virtual TB_MALOTES TB_MALOTES
		{
			get
			{
				return _tB_MALOTES;
			}
			set
			{
				// Assigning a reference stores only the object and does not update CO_MALOTE, so
				// code that swaps the pouch must set the key too or the two will disagree.
				if(!ReferenceEquals(_tB_MALOTES, value))
				{
					_tB_MALOTES = value;
				}
			}
		}	
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private ICollection<TB_COLETA_RETIFICACAO> _tB_COLETA_RETIFICACAO;
		[DataMember()]
		public virtual ICollection<TB_COLETA_RETIFICACAO> TB_COLETA_RETIFICACAO
		{
			get
			{
				// Created on first read, so the getter never returns null; a null assigned through
				// the setter is replaced by a fresh empty list on the next read.
				if (_tB_COLETA_RETIFICACAO == null)
				{
					_tB_COLETA_RETIFICACAO = new List<TB_COLETA_RETIFICACAO>();
				}
				return _tB_COLETA_RETIFICACAO;
			}
			set
			{
				if (!ReferenceEquals(_tB_COLETA_RETIFICACAO, value))
				{
					_tB_COLETA_RETIFICACAO = value;
				}
			}
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private VW_UNIDADE _vW_UNIDADE_CORRETORA;
		[DataMember()]
		public virtual VW_UNIDADE VW_UNIDADE_CORRETORA
		{
			get
			{
				return _vW_UNIDADE_CORRETORA;
			}
			set
			{
				// Assigning the unit leaves CO_UNIDADE_CORRETORA as it was; set both so they
				// agree.
				if(!ReferenceEquals(_vW_UNIDADE_CORRETORA, value))
				{
					_vW_UNIDADE_CORRETORA = value;
				}
			}
		}	
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private ICollection<TB_COLETA_ENVELOPE_HISTORICO> _tB_COLETA_ENVELOPE_HISTORICO;
		[DataMember()]
		public virtual ICollection<TB_COLETA_ENVELOPE_HISTORICO> TB_COLETA_ENVELOPE_HISTORICO
		{
			get
			{
				// Same lazy creation as TB_COLETA_RETIFICACAO: never null when read.
				if (_tB_COLETA_ENVELOPE_HISTORICO == null)
				{
					_tB_COLETA_ENVELOPE_HISTORICO = new List<TB_COLETA_ENVELOPE_HISTORICO>();
				}
				return _tB_COLETA_ENVELOPE_HISTORICO;
			}
			set
			{
				if (!ReferenceEquals(_tB_COLETA_ENVELOPE_HISTORICO, value))
				{
					_tB_COLETA_ENVELOPE_HISTORICO = value;
				}
			}
		}
		
		#endregion			


        #region Adicionais	    	
		/// <summary>
		/// Guarda o nome do usuario responsavel
		/// </summary>
		[DataMember()]
		public virtual string DS_USUARIO_RESPONSAVEL
		{
			 get;
			 set;
		}

		/// <summary>
		/// Estado da Unidade Corretora
		/// </summary>
		[DataMember()]
		public virtual string UF_UNIDADE_CORRETORA
		{
			get;
			set;
		}
		
		/// <summary>
		/// Estado da Unidade de destino
		/// </summary>
		[DataMember()]
		public virtual string UF_UNIDADE_DESTINO
		{
			get;
			set;
		}

		/// <summary>
		/// Data de recebimento na unidade de destino
		/// </summary>
		[DataMember()]
		public virtual string DT_RECEBIMENTO_UNIDADE_DESTINO
		{
			get;
			set;
		}

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public virtual string CNPJ_CORRETORA
        {
            get
            {
                // With no unit loaded, the getter yields an empty string rather than null.
                // Otherwise it passes the unit's NU_CNPJ to UtilPoco.FormatCNPJ and returns that
                // result, so the value is recomputed on every read and follows whatever unit is
                // currently assigned.
                if (this.VW_UNIDADE_CORRETORA == null)
                {
                    return string.Empty;
                }
                return Corporativo.POCO.Util.UtilPoco.FormatCNPJ(this.VW_UNIDADE_CORRETORA.NU_CNPJ);
            }
            set
            {
                value = this.VW_UNIDADE_CORRETORA != null
                        && string.IsNullOrEmpty(this.VW_UNIDADE_CORRETORA.NU_CNPJ) == false
                            ? Corporativo.POCO.Util.UtilPoco.FormatCNPJ(this.VW_UNIDADE_CORRETORA.NU_CNPJ)
                            : string.Empty;
            }
        }
		#endregion
    }
}
