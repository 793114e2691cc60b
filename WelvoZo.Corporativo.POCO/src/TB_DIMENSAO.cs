/*
 * Holds a named set of three integer measurements keyed by CO_SEQ_DIMENSAO. It is linked to one
 * TA_TIPO_GRUPO through the byte key CO_TIPO_GRUPO and to a lazily created list of TB_AGRUPADOR.
 * Changing the key clears a loaded TA_TIPO_GRUPO whose key differs, while assigning the reference
 * leaves the key as it was.
 */
namespace WelvoZo.Corporativo.POCO
{
    using System; 
    using System.Data.Objects.DataClasses; 
    using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using WelvoZo.Util.Attributes;	
	using WelvoZo.Corporativo.POCO.Interfaces;
	using WelvoZo.Corporativo.POCO.Util;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using System.ComponentModel.DataAnnotations;
	
	/// <summary>
    /// No Metadata Documentation available.
    /// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[KnownType(typeof(TA_TIPO_GRUPO))]
	[KnownType(typeof(TB_AGRUPADOR))]
	public class TB_DIMENSAO 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_DIMENSAO
		{
			 get;
			 set;
		}
		
		/// <summary>
		/// A byte key limits values to 0 through 255.
		/// </summary>
		private byte _cO_TIPO_GRUPO;
		[DataMember()]
		public virtual byte CO_TIPO_GRUPO
		{
			get { return _cO_TIPO_GRUPO; }
			set
			{
				// Example: with TA_TIPO_GRUPO loaded as 3, setting CO_TIPO_GRUPO to 4 nulls it,
				// while changing the field from 0 to 3 keeps it.
				if (_cO_TIPO_GRUPO != value)
				{
					if (TA_TIPO_GRUPO != null)
					{
						if (TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO != value)
						{
							TA_TIPO_GRUPO = null;
						}
					}
					_cO_TIPO_GRUPO = value;
				}
			}
		}
	
		/// <summary>
		/// No range checks are made on the three measurements: zero or negative values are stored
		/// as given.
		/// </summary>
		[DataMember()]
		public virtual int NU_PROFUNDIDADE
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual int NU_LARGURA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual int NU_ALTURA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_NOME
		{
			 get;
			 set;
		}
		
		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private TA_TIPO_GRUPO _tA_TIPO_GRUPO;
		[DataMember()]
		public virtual TA_TIPO_GRUPO TA_TIPO_GRUPO
		{
			get
			{
				return _tA_TIPO_GRUPO;
			}
			set
			{
				// Assigning TA_TIPO_GRUPO does not change CO_TIPO_GRUPO; set both so they agree.
				if(!ReferenceEquals(_tA_TIPO_GRUPO, value))
				{
					_tA_TIPO_GRUPO = value;
				}
			}
		}	
		
		private ICollection<TB_AGRUPADOR> _tB_AGRUPADOR;
		[DataMember()]
		public virtual ICollection<TB_AGRUPADOR> TB_AGRUPADOR
		{
			get
			{
				// Never null when read; a fresh empty list replaces a missing one.
				if (_tB_AGRUPADOR == null)
				{
					_tB_AGRUPADOR = new List<TB_AGRUPADOR>();
				}
				return _tB_AGRUPADOR;
			}
			set
			{
				if (!ReferenceEquals(_tB_AGRUPADOR, value))
				{
					_tB_AGRUPADOR = value;
				}
			}
		}
		
		#endregion
	}
}
