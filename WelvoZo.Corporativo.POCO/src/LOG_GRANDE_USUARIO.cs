/*
 * Holds a record with name, address, CEP and short-name strings. It is linked to one
 * LOG_LOCALIDADE through LOC_NU and optionally to one LOG_LOGRADOURO through the nullable LOG_NU.
 * Each key setter drops its navigation object when the new key no longer matches it. BAI_NU has no
 * navigation object here and is a plain value.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_LOCALIDADE))]
	[KnownType(typeof(LOG_LOGRADOURO))]
	public class LOG_GRANDE_USUARIO
	{
		#region Primitive Properties

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int GRU_NU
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
		public virtual int BAI_NU
		{
			get;
			set;
		}
	
		private Nullable<int> _lOG_NU;
		[DataMember]
		public virtual Nullable<int> LOG_NU
		{
			get
			{
				return _lOG_NU;
			}
			// Comparisons on int? are lifted: null against null counts as equal, so nothing
			// happens. Setting null while LOG_LOGRADOURO.LOG_NU is 5 makes 5 != null true, so the
			// street reference is cleared.
			set
			{
				if (_lOG_NU != value)
				{
					if (LOG_LOGRADOURO != null && LOG_LOGRADOURO.LOG_NU != value)
					{
						LOG_LOGRADOURO = null;
					}
					_lOG_NU = value;
				}
			}
		}

		[DataMember]
		public virtual string GRU_NO
		{
			get;
			set;
		}

		[DataMember]
		public virtual string GRU_ENDERECO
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
		public virtual string GRU_NO_ABREV
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private LOG_LOCALIDADE _lOG_LOCALIDADE;
		[DataMember]
		
		public virtual LOG_LOCALIDADE LOG_LOCALIDADE
		{
			get
			{
				return _lOG_LOCALIDADE;
			}
			// Assigning a locality does not update LOC_NU, so set both when they must agree.
			set
			{
				if (!ReferenceEquals(_lOG_LOCALIDADE,value))
				{
					_lOG_LOCALIDADE = value;
				}
			}
		}

		private LOG_LOGRADOURO _lOG_LOGRADOURO;
		[DataMember]
		
		public virtual LOG_LOGRADOURO LOG_LOGRADOURO
		{
			get
			{
				return _lOG_LOGRADOURO;
			}
			set
			{
				if (!ReferenceEquals(_lOG_LOGRADOURO,value))
				{
					_lOG_LOGRADOURO = value;
				}
			}
		}

		#endregion
	}
}
