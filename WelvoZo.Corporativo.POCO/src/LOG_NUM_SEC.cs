/*
 * Holds start, end and side strings for one LOG_LOGRADOURO, keyed by LOG_NU alone. A street holds
 * a single LOG_NUM_SEC reference rather than a collection of them.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_LOGRADOURO))]
	public class LOG_NUM_SEC
	{
		#region Primitive Properties		

		private int _lOG_NU;

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int LOG_NU
		{
			get
			{
				return _lOG_NU;
			}
			// A new LOG_NU unequal to the loaded street's LOG_NU clears LOG_LOGRADOURO. Re-setting
			// the current number keeps the reference.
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
		public virtual string SEC_NU_INI
		{
			get;
			set;
		}

		[DataMember]
		public virtual string SEC_NU_FIM
		{
			get;
			set;
		}

		[DataMember]
		public virtual string SEC_IN_LADO
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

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
