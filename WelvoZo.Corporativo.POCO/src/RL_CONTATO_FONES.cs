/*
 * Joins a contact to a phone by the pair of ids and marks whether that phone is the principal one
 * through ST_PRINCIPAL. Changing an id drops a loaded navigation object whose key differs, but
 * assigning a navigation object does not update the matching id.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, DataContract(IsReference = true)]
    [KnownType(typeof(TB_CONTATOS))]
    [KnownType(typeof(TB_TELEFONES))]
    public class RL_CONTATO_FONES
    {
        #region Primitive Properties
    
        /// <summary>
        /// CO_FONEID and CO_CONTATOID together form the key. A changed value nulls TB_TELEFONES
        /// when its CO_SEQ_FONEID no longer matches.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual int CO_FONEID
        {
            get { return _cO_FONEID; }
            set
            {
                if (_cO_FONEID != value)
                {
                    if (TB_TELEFONES != null && TB_TELEFONES.CO_SEQ_FONEID != value)
                    {
                        TB_TELEFONES = null;
                    }
                    _cO_FONEID = value;
                }
            }
        }
        private int _cO_FONEID;
    
        [PrimaryKey]
        [DataMember]
        public virtual int CO_CONTATOID
        {
            get { return _cO_CONTATOID; }
            set
            {
                if (_cO_CONTATOID != value)
                {
                    // Same sync as CO_FONEID, checked against TB_CONTATOS.CO_SEQ_CONTATOID.
                    if (TB_CONTATOS != null && TB_CONTATOS.CO_SEQ_CONTATOID != value)
                    {
                        TB_CONTATOS = null;
                    }
                    _cO_CONTATOID = value;
                }
            }
        }
        private int _cO_CONTATOID;
    
        [DataMember]
        public virtual Boolean ST_PRINCIPAL { get; set; }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Only swaps the reference when it differs, and CO_CONTATOID is left as it was.
        /// </summary>
        [DataMember]
        public virtual TB_CONTATOS TB_CONTATOS
        {
            get { return _tB_CONTATOS; }
            set
            {
                if (!ReferenceEquals(_tB_CONTATOS, value))
                {
                    _tB_CONTATOS = value;
                }
            }
        }
        private TB_CONTATOS _tB_CONTATOS;
    
        [DataMember]
        public virtual TB_TELEFONES TB_TELEFONES
        {
            get { return _tB_TELEFONES; }
            set
            {
                if (!ReferenceEquals(_tB_TELEFONES, value))
                {
                    _tB_TELEFONES = value;
                }
            }
        }
        private TB_TELEFONES _tB_TELEFONES;

        #endregion

    }
}
