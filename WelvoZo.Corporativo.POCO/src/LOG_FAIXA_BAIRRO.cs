/*
 * Ties a start and end string range to one LOG_BAIRRO, keyed by BAI_NU together with FCB_CEP_INI,
 * both marked with the PrimaryKey attribute.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_BAIRRO))]
	public class LOG_FAIXA_BAIRRO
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
			// A changed BAI_NU clears a loaded LOG_BAIRRO whose BAI_NU no longer matches. Setting
			// LOG_BAIRRO never updates BAI_NU, so callers keep the two in step.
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
		public virtual string FCB_CEP_INI
		{
			get;
			set;
		}

		[DataMember]
		public virtual string FCB_CEP_FIM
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
