/*
 * Records one change entry that can point to eight related records, each through a key property
 * paired with a navigation object. Each key setter that changes its value drops the paired object
 * when that object's own key no longer matches the new value, so a key edit cannot leave a stale
 * object behind. The navigation setters do not touch the keys. Old and new values are carried side
 * by side as text and as codes, next to an operation byte and a free-text reason.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(RL_DOCUMENTO_METADATA))]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_MALOTES))]
    [KnownType(typeof(VW_USUARIO))]
    [KnownType(typeof(TB_DICIONARIO_DADOS))]
    [KnownType(typeof(TB_MOTIVO))]
    [KnownType(typeof(VW_EMPRESA))]
    [KnownType(typeof(VW_UNIDADE))]
    public class TB_HISTORICO
    {
        /// <summary>
        /// Backing fields for the eight linked keys. Seven are nullable, so an entry may leave
        /// those links empty, while the user code is a plain decimal that starts at 0.
        /// </summary>
        private long? _cO_DOCUMENTO_METADATA;
        private long? _cO_DOCUMENTO;
        private int? _cO_MALOTE;
        private short? _cO_EMPRESA;
        private short? _cO_UNIDADE;
        private decimal _cO_USUARIO_ALTERACAO;
        private short? _cO_DICIONARIO_DADOS;
        private byte? _cO_MOTIVO;

        //Navigation properties
        private RL_DOCUMENTO_METADATA _rL_DOCUMENTO_METADATA;
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        private TB_MALOTES _tB_MALOTES;
        private VW_USUARIO _vW_USUARIO;
        private TB_DICIONARIO_DADOS _tB_DICIONARIO_DADOS;
        private TB_MOTIVO _tB_MOTIVO;
        private VW_EMPRESA _vW_EMPRESA;
        private VW_UNIDADE _vW_UNIDADE;

        [PrimaryKey]
        [DataMember]
        public virtual long CO_SEQ_HISTORICO { get; set; }
        [DataMember]
        public virtual long? CO_DOCUMENTO_METADATA
        {
            get
            {
                return _cO_DOCUMENTO_METADATA;
            }
            set
            {
                // An equal value leaves everything untouched, including a navigation object whose
                // key differs; only a real change reaches the check below.
                if (_cO_DOCUMENTO_METADATA != value)
                {
                    // Example: the key is 10 and the loaded object's CO_SEQ_DOCUMENTO_METADATA is
                    // 10. Setting 12 makes the two differ, so the object is dropped and the key
                    // becomes 12. Setting null also drops an object that has a key value, because
                    // a lifted comparison of null with a value counts as unequal.
                    if (RL_DOCUMENTO_METADATA != null && RL_DOCUMENTO_METADATA.CO_SEQ_DOCUMENTO_METADATA != value)
                    {
                        // The clearing goes through the virtual navigation property, so a derived
                        // type that overrides it sees the change.
                        RL_DOCUMENTO_METADATA = null;
                    }
                    _cO_DOCUMENTO_METADATA = value;
                }
            }
        }
        [DataMember]
        public virtual long? CO_DOCUMENTO
        {
            get
            {
                return _cO_DOCUMENTO;
            }
            set
            {
                // The same rule applies to CO_DOCUMENTO. Suppose the key is 5 but TB_DOCUMENTOS
                // holds key 3. Setting 3 counts as a change, but the object already matches, so it
                // is kept.
                if (_cO_DOCUMENTO != value)
                {
                    if (TB_DOCUMENTOS != null && TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                    {
                        TB_DOCUMENTOS = null;
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }
        [DataMember]
        public virtual int? CO_MALOTE
        {
            get
            {
                return _cO_MALOTE;
            }
            set
            {
                if (_cO_MALOTE != value)
                {
                    // A new malote key clears TB_MALOTES unless that object's CO_SEQ_MALOTE equals
                    // the new value.
                    if (TB_MALOTES != null && TB_MALOTES.CO_SEQ_MALOTE != value)
                    {
                        TB_MALOTES = null;
                    }
                    _cO_MALOTE = value;
                }
            }
        }
        [DataMember]
        public virtual short? CO_EMPRESA
        {
            get
            {
                return _cO_EMPRESA;
            }
            set
            {
                if (_cO_EMPRESA != value)
                {
                    // The company link follows the same pattern: a mismatching VW_EMPRESA is
                    // discarded on change.
                    if (VW_EMPRESA != null && VW_EMPRESA.CO_SEQ_EMPRESA != value)
                    {
                        VW_EMPRESA = null;
                    }
                    _cO_EMPRESA = value;
                }
            }
        }
        [DataMember]
        public virtual short? CO_UNIDADE
        {
            get
            {
                return _cO_UNIDADE;
            }
            set
            {
                if (_cO_UNIDADE != value)
                {
                    // The unit link follows the same pattern: a mismatching VW_UNIDADE is
                    // discarded on change.
                    if (VW_UNIDADE != null && VW_UNIDADE.CO_SEQ_UNIDADE != value)
                    {
                        VW_UNIDADE = null;
                    }
                    _cO_UNIDADE = value;
                }
            }
        }
        [DataMember]
        public virtual DateTime DT_ALTERACAO { get; set; }
        [DataMember]
        public virtual decimal CO_USUARIO_ALTERACAO
        {
            get
            {
                return _cO_USUARIO_ALTERACAO;
            }
            // This key is non-nullable, so a link cannot be cleared by passing null; the value
            // only moves between user codes.
            set
            {
                // The comparison is by decimal value, so 5 and 5.0 count as equal and do not
                // trigger the navigation check.
                if (_cO_USUARIO_ALTERACAO != value)
                {
                    if (VW_USUARIO != null && VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
                        VW_USUARIO = null;
                    }
                    _cO_USUARIO_ALTERACAO = value;
                }
            }
        }
        [DataMember]
        public virtual string TX_ANTIGO { get; set; }
        [DataMember]
        public virtual string TX_NOVO { get; set; }
        /// <summary>
        /// A byte, so operation codes range from 0 to 255; no meanings for them are defined here.
        /// </summary>
        [DataMember]
        public virtual byte TP_OPERACAO { get; set; }
        [DataMember]
        public virtual short? CO_DICIONARIO_DADOS
        {
            get
            {
                return _cO_DICIONARIO_DADOS;
            }
            set
            {
                if (_cO_DICIONARIO_DADOS != value)
                {
                    if (TB_DICIONARIO_DADOS != null && TB_DICIONARIO_DADOS.CO_SEQ_DICIONARIO_DADOS != value)
                    {
                        TB_DICIONARIO_DADOS = null;
                    }
                    _cO_DICIONARIO_DADOS = value;
                }
            }
        }
        /// <summary>
        /// CO_ANTIGO and CO_NOVO have no navigation objects, so setting them never clears anything.
        /// </summary>
        [DataMember]
        public virtual long? CO_ANTIGO { get; set; }
        [DataMember]
        public virtual long? CO_NOVO { get; set; }
        [DataMember]
        public virtual string DS_MOTIVO { get; set; }
        [DataMember]
        public virtual byte? CO_MOTIVO
        {
            get
            {
                return _cO_MOTIVO;
            }
            set
            {
                if (_cO_MOTIVO != value)
                {
                    // The key is a byte?, so it ranges from 0 to 255 or is null. A change clears a
                    // TB_MOTIVO whose CO_SEQ_MOTIVO differs.
                    if (TB_MOTIVO != null && TB_MOTIVO.CO_SEQ_MOTIVO != value)
                    {
                        TB_MOTIVO = null;
                    }
                    _cO_MOTIVO = value;
                }
            }
        }
        [DataMember]
        public virtual RL_DOCUMENTO_METADATA RL_DOCUMENTO_METADATA
        {
            get
            {
                return _rL_DOCUMENTO_METADATA;
            }
            set
            {
                // Only the reference is stored; CO_DOCUMENTO_METADATA is not updated. Assigning an
                // object with key 20 while the key property holds 10 leaves the two disagreeing
                // until the key is set as well.
                if (!ReferenceEquals(_rL_DOCUMENTO_METADATA, value))
                {
                    _rL_DOCUMENTO_METADATA = value;
                }
            }
        }

        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get
            {
                return _tB_DOCUMENTOS;
            }
            set
            {
                // As with RL_DOCUMENTO_METADATA, CO_DOCUMENTO is left as it was.
                if (!ReferenceEquals(_tB_DOCUMENTOS, value))
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }

        [DataMember]
        public virtual TB_MALOTES TB_MALOTES
        {
            get
            {
                return _tB_MALOTES;
            }
            set
            {
                // CO_MALOTE is not changed by assigning this object.
                if (!ReferenceEquals(_tB_MALOTES, value))
                {
                    _tB_MALOTES = value;
                }
            }
        }

        [DataMember]
        public virtual VW_USUARIO VW_USUARIO
        {
            get
            {
                return _vW_USUARIO;
            }
            set
            {
                // CO_USUARIO_ALTERACAO keeps its value when this object is assigned.
                if (!ReferenceEquals(_vW_USUARIO, value))
                {
                    _vW_USUARIO = value;
                }
            }
        }

        [DataMember]
        public virtual TB_DICIONARIO_DADOS TB_DICIONARIO_DADOS
        {
            get
            {
                return _tB_DICIONARIO_DADOS;
            }
            set
            {
                // Assigning the dictionary object leaves CO_DICIONARIO_DADOS unchanged.
                if (!ReferenceEquals(_tB_DICIONARIO_DADOS, value))
                {
                    _tB_DICIONARIO_DADOS = value;
                }
            }
        }

        [DataMember]
        public virtual TB_MOTIVO TB_MOTIVO
        {
            get
            {
                return _tB_MOTIVO;
            }
            set
            {
                // CO_MOTIVO is not synchronised from the assigned object.
                if (!ReferenceEquals(_tB_MOTIVO, value))
                {
                    _tB_MOTIVO = value;
                }
            }
        }

        [DataMember]
        public virtual VW_EMPRESA VW_EMPRESA
        {
            get
            {
                return _vW_EMPRESA;
            }
            set
            {
                // CO_EMPRESA stays as it was.
                if (!ReferenceEquals(_vW_EMPRESA, value))
                {
                    _vW_EMPRESA = value;
                }
            }
        }

        [DataMember]
        public virtual VW_UNIDADE VW_UNIDADE
        {
            get
            {
                return _vW_UNIDADE;
            }
            set
            {
                // CO_UNIDADE stays as it was.
                if (!ReferenceEquals(_vW_UNIDADE, value))
                {
                    _vW_UNIDADE = value;
                }
            }
        }

    }
}
