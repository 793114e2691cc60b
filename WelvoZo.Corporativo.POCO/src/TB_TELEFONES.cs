/*
 * Holds a phone record with two link collections and reports validation errors through
 * IDataErrorInfo by handing itself to PocoUtil. Both collections are created empty on first read,
 * so a read never returns null.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
	[KnownType(typeof (RL_CONTATO_FONES))]
	[KnownType(typeof (RL_EMPRESA_FONES))]
	[Serializable] [DataContract(IsReference = true)]
    public class TB_TELEFONES : IDataErrorInfo
	{
		private ICollection<RL_CONTATO_FONES> _rL_CONTATO_FONES;
		/// <summary>
		/// This one is declared as List rather than ICollection, unlike the contact links, so
		/// callers get List methods on it.
		/// </summary>
		private List<RL_EMPRESA_FONES> _rL_EMPRESA_FONES;

        [PrimaryKey]
        [DataMember]public virtual int CO_SEQ_FONEID { get; set; }

        [DataMember]public virtual string NU_TELEFONE { get; set; }

        [DataMember]public virtual string ST_TIPO { get; set; }

        [DataMember]
		public virtual ICollection<RL_CONTATO_FONES> RL_CONTATO_FONES
		{
			get
			{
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

        [DataMember]
        public virtual List<RL_EMPRESA_FONES> RL_EMPRESA_FONES
        {
            get
            {
                if (_rL_EMPRESA_FONES == null)
                {
                    _rL_EMPRESA_FONES = new List<RL_EMPRESA_FONES>();
                }
                return _rL_EMPRESA_FONES;
            }
            set
            {
                if (!ReferenceEquals(_rL_EMPRESA_FONES, value))
                {
                    _rL_EMPRESA_FONES = value;
                }
            }
        }

		/// <summary>
		/// This is IDataErrorInfo's object-level message. Each read calls PocoUtil.GetError again,
		/// and nothing is cached.
		/// </summary>
		public string Error
		{
			get { return PocoUtil.GetError<TB_TELEFONES>(this); }
		}

		/// <summary>
		/// This returns the message for one member, columnName, and PocoUtil.GetErroColumn
		/// recomputes it on every read.
		/// </summary>
		public string this[string columnName]
		{
			get { return PocoUtil.GetErroColumn<TB_TELEFONES>(this, columnName); }
		}
	}
}
