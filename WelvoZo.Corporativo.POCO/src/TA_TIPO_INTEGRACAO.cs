/*
 * Holds one TA_TIPO_INTEGRACAO row for data-contract serialization: a short key, a name and a
 * description, and a collection of TB_INTEGRACAO rows. The collection is created empty on first
 * read.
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
    [KnownType(typeof(TB_INTEGRACAO))]
    public class TA_TIPO_INTEGRACAO
    {
        #region Primitive Properties

        /// <summary>
        /// The short type limits the key to the range -32768 to 32767.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual short CO_SEQ_TIPO_INTEGRACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NO_INTEGRACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_INTEGRACAO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        private ICollection<TB_INTEGRACAO> _tB_INTEGRACAO;
        [DataMember]
        public virtual ICollection<TB_INTEGRACAO> TB_INTEGRACAO
        {
            // Never returns null: the first read creates and keeps an empty List.
            get
            {
                if (_tB_INTEGRACAO == null)
                {
                    _tB_INTEGRACAO = new List<TB_INTEGRACAO>();
                }
                return _tB_INTEGRACAO;
            }
            set
            {
                // Setting the same instance is a no-op; setting null is stored until the next read
                // replaces it with an empty list.
                if (!ReferenceEquals(_tB_INTEGRACAO, value))
                {
                    _tB_INTEGRACAO = value;
                }
            }
        }

        #endregion

    }

}
#pragma warning restore 1591
