/*
 * Holds a record with an integer key and a name, plus the TB_TIPO_SINISTRO items linked to it. It
 * is marked for data-contract serialization with references preserved, so shared or cyclic object
 * graphs are written once and point back to that copy.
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
	[KnownType(typeof(TB_TIPO_SINISTRO))]
	public class TB_COBERTURA_ASE 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_COBERTURA_ASE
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
		
		private ICollection<TB_TIPO_SINISTRO> _tB_TIPO_SINISTRO;
		[DataMember()]
		public virtual ICollection<TB_TIPO_SINISTRO> TB_TIPO_SINISTRO
		{
			get
			{
				// The list is created on first read, so callers can add to TB_TIPO_SINISTRO
				// without a null check, even after a null was assigned through the setter.
				if (_tB_TIPO_SINISTRO == null)
				{
					_tB_TIPO_SINISTRO = new List<TB_TIPO_SINISTRO>();
				}
				return _tB_TIPO_SINISTRO;
			}
			set
			{
				if (!ReferenceEquals(_tB_TIPO_SINISTRO, value))
				{
					_tB_TIPO_SINISTRO = value;
				}
			}
		}
		
		#endregion
	}
}
