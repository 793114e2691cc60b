/*
 * The unit entity, keyed by UOP_NU. It is tied to one LOG_LOCALIDADE through LOC_NU, optionally to
 * one LOG_LOGRADOURO through the nullable LOG_NU, and owns a collection of LOG_FAIXA_UOP ranges.
 * It follows the same pattern as LOG_GRANDE_USUARIO: each key setter clears its navigation object
 * when the new key stops matching, BAI_NU is a plain integer, and the range collection is created
 * empty on first read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_FAIXA_UOP))]
	[KnownType(typeof(LOG_LOCALIDADE))]
	[KnownType(typeof(LOG_LOGRADOURO))]
	public class LOG_UNID_OPER
	{
		#region Primitive Properties

		/// <summary>
		/// LOG_FAIXA_UOP reads this when its own UOP_NU changes, to decide whether to keep its
		/// reference to this unit.
		/// </summary>
		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int UOP_NU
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
			// With LOG_LOGRADOURO.LOG_NU at 8, setting null or 9 clears the reference, because 8
			// != null and 8 != 9 are both true. Going from null to null does nothing.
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
		public virtual string UOP_NO
		{
			get;
			set;
		}

		[DataMember]
		public virtual string UOP_ENDERECO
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
		public virtual string UOP_IN_CP
		{
			get;
			set;
		}

		[DataMember]
		public virtual string UOP_NO_ABREV
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private ICollection<LOG_FAIXA_UOP> _lOG_FAIXA_UOP;
		[DataMember]
		
		public virtual ICollection<LOG_FAIXA_UOP> LOG_FAIXA_UOP
		{
			// Never null when read; an empty list is created on demand.
			get
			{
				if (_lOG_FAIXA_UOP == null)
				{
					_lOG_FAIXA_UOP = new List<LOG_FAIXA_UOP>();
				}
				return _lOG_FAIXA_UOP;
			}
			set
			{
				if (!ReferenceEquals(_lOG_FAIXA_UOP,value))
				{
					_lOG_FAIXA_UOP = value;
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
