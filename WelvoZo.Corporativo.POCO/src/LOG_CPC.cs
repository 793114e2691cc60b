/*
 * Holds one numbered record with name, address and CEP strings, linked to one LOG_LOCALIDADE
 * through LOC_NU and to many LOG_FAIXA_CPC rows. IsReference on the data contract makes the
 * serializer write each object once and refer back to it afterwards, so the cycle with
 * LOG_LOCALIDADE.LOG_CPC does not recurse. Changing LOC_NU drops a loaded LOG_LOCALIDADE whose own
 * LOC_NU no longer matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_LOCALIDADE))]
	[KnownType(typeof(LOG_FAIXA_CPC))]
	public class LOG_CPC
	{
		#region Primitive Properties

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int CPC_NU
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
			// A value equal to the current one does nothing. A different value that does not match
			// the loaded locality's LOC_NU clears LOG_LOCALIDADE: going from 7 to 9 with a
			// locality numbered 7 leaves the reference null.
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
		public virtual string CPC_NO
		{
			get;
			set;
		}

		[DataMember]
		public virtual string CPC_ENDERECO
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
			set
			{
				if (!ReferenceEquals(_lOG_LOCALIDADE,value))
				{
					_lOG_LOCALIDADE = value;
				}
			}
		}

		private ICollection<LOG_FAIXA_CPC> _lOG_FAIXA_CPC;
		
		[DataMember]
		public virtual ICollection<LOG_FAIXA_CPC> LOG_FAIXA_CPC
		{
			// The getter creates an empty list on first read, also after null was assigned, so
			// callers can add to it without a null check.
			get
			{
				if (_lOG_FAIXA_CPC == null)
				{
					_lOG_FAIXA_CPC = new List<LOG_FAIXA_CPC>();
				}
				return _lOG_FAIXA_CPC;
			}
			set
			{
				if (!ReferenceEquals(_lOG_FAIXA_CPC,value))
				{
					_lOG_FAIXA_CPC = value;
				}
			}
		}

		#endregion
	
	}
}
