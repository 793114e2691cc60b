/*
 * Holds a contact keyed by CO_SEQ_CONTATOID with name, e-mail and an active flag, plus lazily
 * created lists of RL_CONTATO_FONES and RL_UNIDADE_CONTATO links. It implements IDataErrorInfo, so
 * data-binding code can ask for errors on the whole object or on a single property. Both answers
 * come from PocoUtil helpers, which are given this instance and the type TB_CONTATOS.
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
	using System.ComponentModel;
	
	/// <summary>
    /// No Metadata Documentation available.
    /// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[KnownType(typeof(RL_CONTATO_FONES))]
	[KnownType(typeof(RL_UNIDADE_CONTATO))]
	public class TB_CONTATOS :  IDataErrorInfo
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_CONTATOID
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
		
		[DataMember()]
		public virtual string DS_EMAIL
		{
			 get;
			 set;
		}
		
		/// <summary>
		/// A new instance starts inactive, since bool defaults to false.
		/// </summary>
		[DataMember()]
		public virtual bool ST_ATIVO
		{
			 get;
			 set;
		}
		
		#endregion
		#region Navigation Properties
		
		private ICollection<RL_CONTATO_FONES> _rL_CONTATO_FONES;
		[DataMember()]
		public virtual ICollection<RL_CONTATO_FONES> RL_CONTATO_FONES
		{
			get
			{
				// Created on first read; a null assigned later becomes a new empty list on the
				// next read.
				if (_rL_CONTATO_FONES == null)
				{
					_rL_CONTATO_FONES = new List<RL_CONTATO_FONES>();
				}
				return _rL_CONTATO_FONES;
			}
			set
			{
				if (!ReferenceEquals(_rL_CONTATO_FONES, value))
				{
					_rL_CONTATO_FONES = value;
				}
			}
		}
		
		private ICollection<RL_UNIDADE_CONTATO> _rL_UNIDADE_CONTATO;
		[DataMember()]
		public virtual ICollection<RL_UNIDADE_CONTATO> RL_UNIDADE_CONTATO
		{
			get
			{
				// Same lazy creation as RL_CONTATO_FONES, so neither list is ever null when read.
				if (_rL_UNIDADE_CONTATO == null)
				{
					_rL_UNIDADE_CONTATO = new List<RL_UNIDADE_CONTATO>();
				}
				return _rL_UNIDADE_CONTATO;
			}
			set
			{
				if (!ReferenceEquals(_rL_UNIDADE_CONTATO, value))
				{
					_rL_UNIDADE_CONTATO = value;
				}
			}
		}
		#endregion			

        #region IDataErrorInfo
        /// <summary>
        /// Under IDataErrorInfo, binding code reads this for an object-level message. The text is
        /// whatever PocoUtil.GetError&lt;TB_CONTATOS&gt; returns for this instance, recomputed on
        /// every read; the column indexer below works the same way for one named property.
        /// </summary>
        public string Error
        {
            //Emite uma mensagem genérica, erro ocorrido
            get { return PocoUtil.GetError<TB_CONTATOS>(this); }
        }

        /// <summary>
        /// Valida um campo
        /// </summary>
        /// <param name="columnName">Nome da coluna</param>
        /// <returns>Emite uma mensagem de que o campo é inválido</returns>
        public string this[string columnName]
        {
            //Emite uma mensagem de que o campo é inválido
            get { return PocoUtil.GetErroColumn<TB_CONTATOS>(this, columnName); }
        }
        #endregion
    }
}
