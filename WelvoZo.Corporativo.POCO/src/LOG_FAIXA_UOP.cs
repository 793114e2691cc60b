/*
 * Gives an integer range FNC_INICIAL to FNC_FINAL for one LOG_UNID_OPER, keyed by UOP_NU with
 * FNC_INICIAL. It is the element type of LOG_UNID_OPER.LOG_FAIXA_UOP.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_UNID_OPER))]
	public class LOG_FAIXA_UOP
	{
		#region Primitive Properties

		private int _uOP_NU;

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int UOP_NU
		{
			get
			{
				return _uOP_NU;
			}
			// A new UOP_NU that differs from the loaded LOG_UNID_OPER.UOP_NU clears the reference,
			// so an old unit is not kept after a key change.
			set
			{
				if (_uOP_NU != value)
				{
					if (LOG_UNID_OPER != null && LOG_UNID_OPER.UOP_NU != value)
					{
						LOG_UNID_OPER = null;
					}
					_uOP_NU = value;
				}
			}
		}

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int FNC_INICIAL
		{
			get;
			set;
		}

		[DataMember]
		public virtual int FNC_FINAL
		{
			get;
			set;
		}

		#endregion
		#region Navigation Properties

		private LOG_UNID_OPER _lOG_UNID_OPER;

		[DataMember]
		public virtual LOG_UNID_OPER LOG_UNID_OPER
		{
			get
			{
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

		#endregion
	}
}
