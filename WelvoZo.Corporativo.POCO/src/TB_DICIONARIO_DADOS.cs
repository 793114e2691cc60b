/*
 * Holds an entry keyed by CO_SEQ_DICIONARIO_DADOS that pairs a table name and a field name with a
 * description, and lists the TB_HISTORICO records linked to it.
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
	[KnownType(typeof(TB_HISTORICO))]
	public class TB_DICIONARIO_DADOS 
	{
	
		#region Primitive Properties
	
		/// <summary>
		/// A short key caps values at 32767.
		/// </summary>
		[PrimaryKey]
		[DataMember()]
		public virtual short CO_SEQ_DICIONARIO_DADOS
		{
			 get;
			 set;
		}
		
		[DataMember()]
		public virtual string NO_TABELA
		{
			 get;
			 set;
		}
		
		[DataMember()]
		public virtual string NO_CAMPO
		{
			 get;
			 set;
		}
		
		[DataMember()]
		public virtual string DS_CAMPO
		{
			 get;
			 set;
		}
		
		#endregion
		#region Navigation Properties
		
		private ICollection<TB_HISTORICO> _tB_HISTORICO;
		[DataMember()]
		public virtual ICollection<TB_HISTORICO> TB_HISTORICO
		{
			get
			{
				// Created on first read, so the getter never returns null; assigning null through
				// the setter only lasts until the next read.
				if (_tB_HISTORICO == null)
				{
					_tB_HISTORICO = new List<TB_HISTORICO>();
				}
				return _tB_HISTORICO;
			}
			set
			{
				if (!ReferenceEquals(_tB_HISTORICO, value))
				{
					_tB_HISTORICO = value;
				}
			}
		}
		
		#endregion
	}
}
