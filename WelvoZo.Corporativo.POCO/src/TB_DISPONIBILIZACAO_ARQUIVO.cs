/*
 * Holds a file record keyed by CO_SEQ_ARQUIVO_DISPONIBILIZACAO with creation time, name, location
 * and an active flag. It is tied to one VW_USUARIO through the decimal key CO_USUARIO. The extra
 * values CO_ARQUIVO and DS_LOCAL_ARQUIVO_FTP have no link logic and are stored as given.
 */
namespace WelvoZo.Corporativo.POCO
{
    using System; 
    using System.Data.Objects.DataClasses; 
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
	[KnownType(typeof(VW_USUARIO))]
	public class TB_DISPONIBILIZACAO_ARQUIVO 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_ARQUIVO_DISPONIBILIZACAO
		{
			 get;
			 set;
		}
		
		[DataMember()]
		public virtual System.DateTime DT_CRIACAO
		{
			 get;
			 set;
		}
		
		private decimal _cO_USUARIO;
		[DataMember()]
		public virtual decimal CO_USUARIO
		{
			get { return _cO_USUARIO; }
			set
			{
				// Changing CO_USUARIO drops a loaded VW_USUARIO whose CO_SEQ_USUARIO differs.
				// Decimal equality ignores trailing zeros, so moving from 5 to 5.0 counts as no
				// change and stops here.
				if (_cO_USUARIO != value)
				{
					if (VW_USUARIO != null)
					{
						if (VW_USUARIO.CO_SEQ_USUARIO != value)
						{
							VW_USUARIO = null;
						}
					}
					_cO_USUARIO = value;
				}
			}
		}
	
		[DataMember()]
		public virtual string DS_NOME_ARQUIVO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_LOCAL_ARQUIVO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual bool ST_ATIVO
		{
			 get;
			 set;
		}
		
		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private VW_USUARIO _vW_USUARIO;
		[DataMember()]
		public virtual VW_USUARIO VW_USUARIO
		{
			get
			{
				return _vW_USUARIO;
			}
			set
			{
				// Assigning VW_USUARIO leaves CO_USUARIO as it was, so code that swaps the user
				// must set the key as well.
				if(!ReferenceEquals(_vW_USUARIO, value))
				{
					_vW_USUARIO = value;
				}
			}
		}	
		
		#endregion
		
		#region Adicionais
		/// <summary>
		/// Codigo do Arquivo.
		/// </summary>
		[DataMember()]
		public virtual Nullable<int> CO_ARQUIVO
		{
			 get;
			 set;
		}
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
	    [DataMember()]
		public virtual string DS_LOCAL_ARQUIVO_FTP
		{
			 get;
			 set;
		}		
		#endregion	
	}
}
