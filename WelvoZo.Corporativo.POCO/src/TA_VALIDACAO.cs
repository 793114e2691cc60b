/*
 * Holds one TA_VALIDACAO row for data-contract serialization: a short key, the DS_VALIDACAO,
 * DS_CLASSE, DS_METODO and DS_OBSERVACAO texts, and a collection of RL_PRODUTO_TIPODOC_METADATA
 * rows. The collection is created empty on first read.
 */
#pragma warning disable 1591

namespace WelvoZo.Corporativo.POCO
{
	using System;
    using System.Collections.Generic;
    using WelvoZo.Util.Attributes;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Extensions;


    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_PRODUTO_TIPODOC_METADATA))]
    public class TA_VALIDACAO
    {
        #region Primitive Properties

        /// <summary>
        /// The short type limits the key to the range -32768 to 32767.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_VALIDACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_VALIDACAO
        {
            get;
            set;
        }

        /// <summary>
        /// DS_CLASSE and DS_METODO are plain text columns; nothing in this class reads or
        /// interprets them.
        /// </summary>
        [DataMember]
        public virtual string DS_CLASSE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_METODO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_OBSERVACAO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<RL_PRODUTO_TIPODOC_METADATA> _rL_PRODUTO_TIPODOC_METADATA;
        [DataMember]
        public virtual ICollection<RL_PRODUTO_TIPODOC_METADATA> RL_PRODUTO_TIPODOC_METADATA
        {
            // Never returns null: the first read creates and keeps an empty List.
            get
            {
                if (_rL_PRODUTO_TIPODOC_METADATA == null)
                {
                    _rL_PRODUTO_TIPODOC_METADATA = new List<RL_PRODUTO_TIPODOC_METADATA>();
                }
                return _rL_PRODUTO_TIPODOC_METADATA;
            }
            set
            {
                // A same-instance assignment does nothing; a null assignment is stored, and the
                // getter then replaces it with an empty list.
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOC_METADATA, value))
                {
                    _rL_PRODUTO_TIPODOC_METADATA = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
