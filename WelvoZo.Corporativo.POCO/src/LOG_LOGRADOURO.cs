/*
 * The street entity, keyed by LOG_NU. It belongs to one LOG_LOCALIDADE through LOC_NU and holds an
 * optional LOG_NUM_SEC plus collections of LOG_GRANDE_USUARIO, LOG_UNID_OPER and LOG_VAR_LOG.
 * LOG_GRANDE_USUARIO, LOG_UNID_OPER and LOG_NUM_SEC read LOG_NU in their own setters to decide
 * when to drop their reference to this object. Collections are created empty on first read, and
 * navigation setters store the object given without touching any key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_GRANDE_USUARIO))]
	[KnownType(typeof(LOG_LOCALIDADE))]
	[KnownType(typeof(LOG_NUM_SEC))]
	[KnownType(typeof(LOG_UNID_OPER))]
	[KnownType(typeof(LOG_VAR_LOG))]
	public class LOG_LOGRADOURO
	{
		#region Primitive Properties

		/// <summary>
		/// Changing this after children hold a reference does not notify them. Their check runs
		/// only when their own LOG_NU is set.
		/// </summary>
		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int LOG_NU
		{
			get;
			set;
		}

		[DataMember]
		public virtual string UFE_SG
		{
			get;
			set;
		}
	
		private int _lOC_NU;
		[DataMember]
		public virtual int LOC_NU
		{
			get
			{
				return _lOC_NU;
			}
			// A new LOC_NU that differs from the loaded locality's LOC_NU clears LOG_LOCALIDADE:
			// 40 against a locality numbered 41 leaves it null. Re-setting the current value keeps
			// the reference.
			set
			{
				if (_lOC_NU != value)
				{
					if (LOG_LOCALIDADE != null && LOG_LOCALIDADE.LOC_NU != value)
					{
						LOG_LOCALIDADE = null;
					}
					_lOC_NU = value;
				}
			}
		}

		[DataMember]
		public virtual int BAI_NU_INI
		{
			get;
			set;
		}

		/// <summary>
		/// BAI_NU_INI is always set, while BAI_NU_FIM may be null; neither is tied to a LOG_BAIRRO
		/// object here.
		/// </summary>
		[DataMember]
		public virtual Nullable<int> BAI_NU_FIM
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOG_NO
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOG_COMPLEMENTO
		{
			get;
			set;
		}

		[DataMember]
        public virtual string CEP
        {
            get;
            set;
        }

		[DataMember]
		public virtual string TLO_TX
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOG_STA_TLO
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOG_NO_ABREV
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private ICollection<LOG_GRANDE_USUARIO> _lOG_GRANDE_USUARIO;
		[DataMember]
		
		public virtual ICollection<LOG_GRANDE_USUARIO> LOG_GRANDE_USUARIO
		{
			get
			{
				if (_lOG_GRANDE_USUARIO == null)
				{
					_lOG_GRANDE_USUARIO = new List<LOG_GRANDE_USUARIO>();
				}
				return _lOG_GRANDE_USUARIO;
			}
			set
			{
				if (!ReferenceEquals(_lOG_GRANDE_USUARIO,value))
				{
					_lOG_GRANDE_USUARIO = value;
				}
			}
		}

		private LOG_LOCALIDADE _lOG_LOCALIDADE;

		[DataMember]
		public virtual LOG_LOCALIDADE LOG_LOCALIDADE
		{
			get
			{
				return _lOG_LOCALIDADE;
			}
			set
			{
				if (!ReferenceEquals(_lOG_LOCALIDADE,value))
				{
					_lOG_LOCALIDADE = value;
				}
			}
		}

		private LOG_NUM_SEC _lOG_NUM_SEC;

		/// <summary>
		/// A single object rather than a collection. Assigning it does not set LOG_NUM_SEC.LOG_NU,
		/// and LOG_NUM_SEC.LOG_NU does not set it either.
		/// </summary>
		[DataMember]
		public virtual LOG_NUM_SEC LOG_NUM_SEC
		{
			get
			{
				return _lOG_NUM_SEC;
			}
			set
			{
				if (!ReferenceEquals(_lOG_NUM_SEC,value))
				{
					_lOG_NUM_SEC = value;
				}
			}
		}

		private ICollection<LOG_UNID_OPER> _lOG_UNID_OPER;
		[DataMember]
		
		public virtual ICollection<LOG_UNID_OPER> LOG_UNID_OPER
		{
			get
			{
				if (_lOG_UNID_OPER == null)
				{
					_lOG_UNID_OPER = new List<LOG_UNID_OPER>();
				}
				return _lOG_UNID_OPER;
			}
			set
			{
				if (!ReferenceEquals(_lOG_UNID_OPER,value))
				{
					_lOG_UNID_OPER = value;
				}
			}
		}

		private ICollection<LOG_VAR_LOG> _lOG_VAR_LOG;
		[DataMember]
		
		public virtual ICollection<LOG_VAR_LOG> LOG_VAR_LOG
		{
			get
			{
				if (_lOG_VAR_LOG == null)
				{
					_lOG_VAR_LOG = new List<LOG_VAR_LOG>();
				}
				return _lOG_VAR_LOG;
			}
			set
			{
				if (!ReferenceEquals(_lOG_VAR_LOG,value))
				{
					_lOG_VAR_LOG = value;
				}
			}
		}

		#endregion
	}
}
