/*
 * Gives a CPC_INICIAL to CPC_FINAL string range for one LOG_CPC, keyed by CPC_NU plus CPC_INICIAL.
 * It is the element type of LOG_CPC.LOG_FAIXA_CPC.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_CPC))]
	public class LOG_FAIXA_CPC
	{
		#region Primitive Properties		

		private int _cPC_NU;

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int CPC_NU
		{
			get
			{
				return _cPC_NU;
			}
			// Changing CPC_NU from 3 to 4 while LOG_CPC.CPC_NU is 3 sets LOG_CPC to null. Setting
			// the same value leaves the reference alone.
			set
			{
				if (_cPC_NU != value)
				{
					if (LOG_CPC != null && LOG_CPC.CPC_NU != value)
					{
						LOG_CPC = null;
					}
					_cPC_NU = value;
				}
			}
		}

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual string CPC_INICIAL
		{
			get;
			set;
		}

		[DataMember]
		public virtual string CPC_FINAL
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private LOG_CPC _lOG_CPC;

		[DataMember]
		public virtual LOG_CPC LOG_CPC
		{
			get
			{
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

		#endregion
	}
}
