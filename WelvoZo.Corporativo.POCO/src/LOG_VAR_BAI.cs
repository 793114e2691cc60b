/*
 * Holds VDB_TX text for one LOG_BAIRRO, keyed by BAI_NU together with VDB_NU.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_BAIRRO))]
	public class LOG_VAR_BAI
	{
		#region Primitive Properties		

		private int _bAI_NU;

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int BAI_NU
		{
			get
			{
				return _bAI_NU;
			}
			// When BAI_NU changes to a number other than the loaded LOG_BAIRRO.BAI_NU, the
			// reference is set to null. A new instance starts at 0, so assigning 0 first does
			// nothing.
			set
			{
				if (_bAI_NU != value)
				{
					if (LOG_BAIRRO != null && LOG_BAIRRO.BAI_NU != value)
					{
						LOG_BAIRRO = null;
					}
					_bAI_NU = value;
				}
			}
		}

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int VDB_NU
		{
			get;
			set;
		}

		[DataMember]
		public virtual string VDB_TX
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private LOG_BAIRRO _lOG_BAIRRO;

		[DataMember]
		public virtual LOG_BAIRRO LOG_BAIRRO
		{
			get
			{
				return _lOG_BAIRRO;
			}
			set
			{
				if (!ReferenceEquals(_lOG_BAIRRO,value))
				{
					_lOG_BAIRRO = value;
				}
			}
		}

		#endregion
	}
}
