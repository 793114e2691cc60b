/*
 * Gives a LOC_CEP_INI to LOC_CEP_FIM string range for one LOG_LOCALIDADE, keyed by LOC_NU together
 * with LOC_CEP_INI. It is the element type of LOG_LOCALIDADE.LOG_FAIXA_LOCALIDADE.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
	[Serializable]
	[DataContract(IsReference = true)]
	[KnownType(typeof(LOG_LOCALIDADE))]
	public class LOG_FAIXA_LOCALIDADE
	{
		#region Primitive Properties		

		private int _lOC_NU;

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual int LOC_NU
		{
			get
			{
				return _lOC_NU;
			}
			// A new LOC_NU that differs from the loaded LOG_LOCALIDADE.LOC_NU clears that
			// reference. Assigning LOG_LOCALIDADE later does not change LOC_NU back.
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

		[WelvoZo.Util.Attributes.PrimaryKey]
		[DataMember]
		public virtual string LOC_CEP_INI
		{
			get;
			set;
		}

		[DataMember]
		public virtual string LOC_CEP_FIM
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

		#endregion
	}
}
