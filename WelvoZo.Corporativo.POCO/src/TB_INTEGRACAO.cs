/*
 * Holds one integration record with two required keys, each paired with a navigation object, a
 * lazily created list of metadata relations and several unlinked columns. Changing either key
 * discards its navigation object when that object's key differs from the new value. Setting a
 * navigation object leaves its key as it was. Both keys are non-nullable, so a new instance starts
 * with 0 in each, and no setter can express a missing link with null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_INTEGRACAO_METADATA))]
    [KnownType(typeof(TA_TIPO_INTEGRACAO))]
    [KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO))]
    public class TB_INTEGRACAO
    {
        /// <summary>
        /// Both fields start at 0. A record built with new and never assigned has keys of 0, which
        /// the setters treat as an ordinary value.
        /// </summary>
        private short _cO_TIPO_INTEGRACAO;
        private int _cO_PRODUTO_TIPODOCUMENTO;

        //Navigation properties
        private ICollection<RL_INTEGRACAO_METADATA> _rL_INTEGRACAO_METADATA;
        private TA_TIPO_INTEGRACAO _tA_TIPO_INTEGRACAO;
        private RL_PRODUTO_TIPODOCUMENTO _rL_PRODUTO_TIPODOCUMENTO;

        [PrimaryKey]
        [DataMember]
        public virtual long CO_SEQ_INTEGRACAO { get; set; }
        [DataMember]
        public virtual short CO_TIPO_INTEGRACAO
        {
            get
            {
                return _cO_TIPO_INTEGRACAO;
            }
            set
            {
                // Example: the key is 2 and TA_TIPO_INTEGRACAO has CO_SEQ_TIPO_INTEGRACAO 2.
                // Setting 4 drops the object; setting 2 again does nothing at all.
                if (_cO_TIPO_INTEGRACAO != value)
                {
                    if (TA_TIPO_INTEGRACAO != null && TA_TIPO_INTEGRACAO.CO_SEQ_TIPO_INTEGRACAO != value)
                    {
                        TA_TIPO_INTEGRACAO = null;
                    }
                    _cO_TIPO_INTEGRACAO = value;
                }
            }
        }
        /// <summary>
        /// CO_ARQUIVO has no navigation object, so changing it clears nothing.
        /// </summary>
        [DataMember]
        public virtual int CO_ARQUIVO {get; set;}
        [DataMember]
        public virtual int CO_PRODUTO_TIPODOCUMENTO
        {
            get
            {
                return _cO_PRODUTO_TIPODOCUMENTO;
            }
            set
            {
                if (_cO_PRODUTO_TIPODOCUMENTO != value)
                {
                    // The related object's key is named CO_SEQ_PRODUTO_TIPODOC, which does not
                    // mirror this property's name. A rename on either side must keep this
                    // comparison in step.
                    if (RL_PRODUTO_TIPODOCUMENTO != null && RL_PRODUTO_TIPODOCUMENTO.CO_SEQ_PRODUTO_TIPODOC != value)
                    {
                        RL_PRODUTO_TIPODOCUMENTO = null;
                    }
                    _cO_PRODUTO_TIPODOCUMENTO = value;
                }
            }
        }
        [DataMember]
        public virtual DateTime DT_CRIACAO {get; set;}
        [DataMember]
        public virtual bool ST_IMPORTACAO {get; set;}
        [DataMember]
        public virtual string NU_IDENTIFICADOR {get; set;}
        /// <summary>
        /// CO_DOCUMENTO_REFERENCIA and CO_UNIDADE_ORIGEM are nullable codes with no paired
        /// navigation object, so setting them never clears anything.
        /// </summary>
        [DataMember]
        public virtual long? CO_DOCUMENTO_REFERENCIA {get; set;}
        [DataMember]
        public virtual short? CO_UNIDADE_ORIGEM {get; set;}
        [DataMember]
        public virtual ICollection<RL_INTEGRACAO_METADATA> RL_INTEGRACAO_METADATA
        {
            get
            {
                // A null field is replaced by a new empty list on read, so callers can add
                // metadata relations straight away.
                if (_rL_INTEGRACAO_METADATA == null)
                {
                    _rL_INTEGRACAO_METADATA = new List<RL_INTEGRACAO_METADATA>();
                }
                return _rL_INTEGRACAO_METADATA;
            }
            set
            {
                if (!ReferenceEquals(_rL_INTEGRACAO_METADATA, value))
                {
                    _rL_INTEGRACAO_METADATA = value;
                }
            }
        }

        [DataMember]
        public virtual TA_TIPO_INTEGRACAO TA_TIPO_INTEGRACAO
        {
            get
            {
                return _tA_TIPO_INTEGRACAO;
            }
            set
            {
                // Assigning the object does not update CO_TIPO_INTEGRACAO; set the key as well to
                // keep them matching.
                if (!ReferenceEquals(_tA_TIPO_INTEGRACAO, value))
                {
                    _tA_TIPO_INTEGRACAO = value;
                }
            }
        }

        [DataMember]
        public virtual RL_PRODUTO_TIPODOCUMENTO RL_PRODUTO_TIPODOCUMENTO
        {
            get
            {
                return _rL_PRODUTO_TIPODOCUMENTO;
            }
            set
            {
                // CO_PRODUTO_TIPODOCUMENTO is left untouched here as well.
                if (!ReferenceEquals(_rL_PRODUTO_TIPODOCUMENTO, value))
                {
                    _rL_PRODUTO_TIPODOCUMENTO = value;
                }
            }
        }

    }
}
