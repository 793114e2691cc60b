/*
 * The locality entity at the centre of these classes. LOC_NU is its key, and the other primitives
 * are plain data. Seven collections hold the LOG_BAIRRO, LOG_CPC, LOG_FAIXA_LOCALIDADE,
 * LOG_GRANDE_USUARIO, LOG_LOGRADOURO, LOG_UNID_OPER and LOG_VAR_LOC objects tied to it, and the
 * KnownType list names those same seven types. Several of them hold a LOG_LOCALIDADE reference
 * back, which IsReference lets the serializer write without looping. Nothing here keeps these
 * collections in step with the children's LOC_NU, so callers maintain both sides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_BAIRRO))]
	[KnownType(typeof(LOG_CPC))]
	[KnownType(typeof(LOG_FAIXA_LOCALIDADE))]
	[KnownType(typeof(LOG_GRANDE_USUARIO))]
	[KnownType(typeof(LOG_LOGRADOURO))]
	[KnownType(typeof(LOG_UNID_OPER))]
	[KnownType(typeof(LOG_VAR_LOC))]
	public class LOG_LOCALIDADE
	{
		#region Primitive Properties

		/// <summary>
		/// The LOC_NU setters of LOG_CPC, LOG_FAIXA_LOCALIDADE, LOG_GRANDE_USUARIO, LOG_LOGRADOURO
		/// and LOG_UNID_OPER read this key to decide whether their locality reference still
		/// matches. Changing it here does not notify them.
		/// </summary>
		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int LOC_NU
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

		[DataMember]
		public virtual string LOC_NO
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
		public virtual string LOC_IN_SIT
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOC_IN_TIPO_LOC
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable, and with no navigation object; nothing here checks it against another LOC_NU.
		/// </summary>
		[DataMember]
		public virtual Nullable<int> LOC_NU_SUB
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOC_NO_ABREV
		{
			get;
			set;
		}

		[DataMember]
		public virtual string MUN_NU
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private ICollection<LOG_BAIRRO> _lOG_BAIRRO;
		[DataMember]
		
		public virtual ICollection<LOG_BAIRRO> LOG_BAIRRO
		{
			// Every collection getter in this class creates an empty List on first read, so it
			// never returns null, even right after null was assigned. The list is then kept and
			// handed to every later caller.
			get
			{
				if (_lOG_BAIRRO == null)
				{
					_lOG_BAIRRO = new List<LOG_BAIRRO>();
				}
				return _lOG_BAIRRO;
			}
			// The setter stores the given collection itself rather than a copy, so later changes
			// to that collection show through the property.
			set
			{
				if (!ReferenceEquals(_lOG_BAIRRO,value))
				{
					_lOG_BAIRRO = value;
				}
			}
		}

		private ICollection<LOG_CPC> _lOG_CPC;
		[DataMember]
		
		public virtual ICollection<LOG_CPC> LOG_CPC
		{
			get
			{
				if (_lOG_CPC == null)
				{
					_lOG_CPC = new List<LOG_CPC>();
				}
				return _lOG_CPC;
			}
			set
			{
				if (!ReferenceEquals(_lOG_CPC,value))
				{
					_lOG_CPC = value;
				}
			}
		}

		private ICollection<LOG_FAIXA_LOCALIDADE> _lOG_FAIXA_LOCALIDADE;
		[DataMember]
		
		public virtual ICollection<LOG_FAIXA_LOCALIDADE> LOG_FAIXA_LOCALIDADE
		{
			get
			{
				if (_lOG_FAIXA_LOCALIDADE == null)
				{
					_lOG_FAIXA_LOCALIDADE = new List<LOG_FAIXA_LOCALIDADE>();
				}
				return _lOG_FAIXA_LOCALIDADE;
			}
			set
			{
				if (!ReferenceEquals(_lOG_FAIXA_LOCALIDADE,value))
				{
					_lOG_FAIXA_LOCALIDADE = value;
				}
			}
		}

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

		private ICollection<LOG_LOGRADOURO> _lOG_LOGRADOURO;
		[DataMember]
		
		public virtual ICollection<LOG_LOGRADOURO> LOG_LOGRADOURO
		{
			get
			{
				if (_lOG_LOGRADOURO == null)
				{
					_lOG_LOGRADOURO = new List<LOG_LOGRADOURO>();
				}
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

		private ICollection<LOG_VAR_LOC> _lOG_VAR_LOC;
		[DataMember]
		
		public virtual ICollection<LOG_VAR_LOC> LOG_VAR_LOC
		{
			get
			{
				if (_lOG_VAR_LOC == null)
				{
					_lOG_VAR_LOC = new List<LOG_VAR_LOC>();
				}
				return _lOG_VAR_LOC;
			}
			set
			{
				if (!ReferenceEquals(_lOG_VAR_LOC,value))
				{
					_lOG_VAR_LOC = value;
				}
			}
		}

		#endregion
	}
}
