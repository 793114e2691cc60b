/*
 * Holds one document review row: scalar keys, plain values and loaded related objects, all
 * serialized together as a data contract. Each key setter runs the same three steps: it skips an
 * unchanged value, drops the matching navigation object if that object's own key differs from the
 * new value, then stores the key. Navigation setters only swap the reference and never write a key
 * back, so key and object stay in step only when callers set them consistently. Reference tracking
 * is on, so an object linked from several properties, such as one user view, is serialized once.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Document review record. Each key setter clears its linked object once the key no longer
    /// matches it.
    /// </summary>
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_FILA_PROCESSO))]
    [KnownType(typeof(VW_USUARIO))]
    [KnownType(typeof(TA_TIPO_CONFERENCIA))]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(TA_MOTIVO_CONFERENCIA))]
    [Serializable]
    [DataContract(IsReference = true)]
    public class TB_DOCUMENTO_CONFERENCIA
    {
        /// <summary>
        /// The surrogate key has no linked object, so it is a plain auto-property with no clearing
        /// logic.
        /// </summary>
        [PrimaryKey]
        [DataMember]
        public virtual long CO_SEQ_DOCUMENTO_CONFERENCIA { get; set; }

        private Nullable<int> _cO_PACOTE;
        /// <summary>
        /// No Order is set on any data member, so DataContractSerializer fills them alphabetically:
        /// the CO_ keys are set before the TA_, TB_ and VW_ objects, and while they are being set
        /// there is no link yet for them to clear.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> CO_PACOTE
        {
            get { return _cO_PACOTE; }
            set
            {
                // CO_PACOTE holds a group key and is checked against TB_AGRUPADOR.CO_SEQ_GRUPO.
                if (_cO_PACOTE != value)
                {
                    // Only a loaded group is checked. With no group loaded, the key is simply
                    // stored.
                    if (TB_AGRUPADOR != null)
                    {
                        // Example: the key is 4 and the loaded group has CO_SEQ_GRUPO 9. Setting 9
                        // keeps the group and stores 9, while setting 7 clears the group first.
                        if (TB_AGRUPADOR.CO_SEQ_GRUPO != value)
                        {
                            TB_AGRUPADOR = null;
                        }
                    }
                    // The key is stored after the check, so the comparison above tests the new
                    // value against the old link, never against the old key.
                    _cO_PACOTE = value;
                }
            }
        }

        private Nullable<int> _cO_FILA;
        [DataMember]
        public virtual Nullable<int> CO_FILA
        {
            get { return _cO_FILA; }
            set
            {
                // Lifted comparison: a change from null to 3 or from 3 to null counts as a change,
                // while null to null is skipped and leaves the queue link untouched.
                if (_cO_FILA != value)
                {
                    if (TB_FILA_PROCESSO != null)
                    {
                        // A queue whose CO_SEQ_FILA already equals the new key survives the
                        // change, so assigning the key after loading the matching queue does no
                        // harm.
                        if (TB_FILA_PROCESSO.CO_SEQ_FILA != value)
                        {
                            TB_FILA_PROCESSO = null;
                        }
                    }
                    _cO_FILA = value;
                }
            }
        }

        private long _cO_DOCUMENTO;
        [DataMember]
        public virtual long CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            set
            {
                // A non-null key. Assigning a different value clears a document whose
                // CO_SEQ_DOCUMENTO differs.
                if (_cO_DOCUMENTO != value)
                {
                    // With no document loaded, the new key is stored without any check.
                    if (TB_DOCUMENTOS != null)
                    {
                        if (TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                        {
                            TB_DOCUMENTOS = null;
                        }
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }

        private decimal _cO_USUARIO_CADASTRO;
        [DataMember]
        public virtual decimal CO_USUARIO_CADASTRO
        {
            get { return _cO_USUARIO_CADASTRO; }
            set
            {
                // The creating user's decimal key is compared with VW_USUARIO.CO_SEQ_USUARIO. The
                // reviewer and blocking user use separate VW_USUARIO links.
                if (_cO_USUARIO_CADASTRO != value)
                {
                    if (VW_USUARIO != null)
                    {
                        if (VW_USUARIO.CO_SEQ_USUARIO != value)
                        {
                            VW_USUARIO = null;
                        }
                    }
                    _cO_USUARIO_CADASTRO = value;
                }
            }
        }

        /// <summary>
        /// A plain stored value with no linked object and no validation.
        /// </summary>
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }

        private Nullable<decimal> _cO_USUARIO_REVISOR;
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_REVISOR
        {
            get { return _cO_USUARIO_REVISOR; }
            set
            {
                // Clearing the reviewer key to null also drops a loaded reviewer, because no user
                // key equals null.
                if (_cO_USUARIO_REVISOR != value)
                {
                    if (VW_USUARIO_REVISOR != null)
                    {
                        if (VW_USUARIO_REVISOR.CO_SEQ_USUARIO != value)
                        {
                            VW_USUARIO_REVISOR = null;
                        }
                    }
                    _cO_USUARIO_REVISOR = value;
                }
            }
        }

        /// <summary>
        /// The review time, error text and error flag are free values. Nothing in this class sets
        /// or clears them when the reviewer key changes.
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> DT_REVISAO { get; set; }
        [DataMember]
        public virtual string DS_ERRO { get; set; }
        [DataMember]
        public virtual Nullable<byte> ST_ERRO { get; set; }
        /// <summary>
        /// Stored independently of CO_PACOTE. No check ties this sequence number to the group.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> NU_SEQUENCIAL_PACOTE { get; set; }

        private Nullable<int> _cO_TIPO_CONFERENCIA;
        [DataMember]
        public virtual Nullable<int> CO_TIPO_CONFERENCIA
        {
            get { return _cO_TIPO_CONFERENCIA; }
            set
            {
                // An unchanged value returns at once, so reassigning the same key never touches
                // TA_TIPO_CONFERENCIA.
                if (_cO_TIPO_CONFERENCIA != value)
                {
                    if (TA_TIPO_CONFERENCIA != null)
                    {
                        // The link is cleared before the key is stored. Reading both right after a
                        // change gives the new key with a null type, unless the loaded type
                        // already had that key.
                        if (TA_TIPO_CONFERENCIA.CO_SEQ_TIPO_CONFERENCIA != value)
                        {
                            TA_TIPO_CONFERENCIA = null;
                        }
                    }
                    _cO_TIPO_CONFERENCIA = value;
                }
            }
        }

        private Nullable<byte> _cO_MOTIVO_CONFERENCIA;
        [DataMember]
        public virtual Nullable<byte> CO_MOTIVO_CONFERENCIA
        {
            get { return _cO_MOTIVO_CONFERENCIA; }
            set
            {
                if (_cO_MOTIVO_CONFERENCIA != value)
                {
                    if (TA_MOTIVO_CONFERENCIA != null)
                    {
                        // Byte key compared with the linked reason's key. A mismatch, including
                        // null, clears the link.
                        if (TA_MOTIVO_CONFERENCIA.CO_SEQ_MOTIVO_CONFERENCIA != value)
                        {
                            TA_MOTIVO_CONFERENCIA = null;
                        }
                    }
                    _cO_MOTIVO_CONFERENCIA = value;
                }
            }
        }

        /// <summary>
        /// An optional timestamp, stored as given with no link.
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> DT_DIGITALIZACAO { get; set; }

        private Nullable<decimal> _cO_USUARIO_BLOQUEIO;
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_BLOQUEIO
        {
            get { return _cO_USUARIO_BLOQUEIO; }
            set
            {
                if (_cO_USUARIO_BLOQUEIO != value)
                {
                    // The blocking user has its own link, so a change here leaves the creator and
                    // reviewer links alone.
                    if (VW_USUARIO_BLOQUEIO != null)
                    {
                        if (VW_USUARIO_BLOQUEIO.CO_SEQ_USUARIO != value)
                        {
                            VW_USUARIO_BLOQUEIO = null;
                        }
                    }
                    _cO_USUARIO_BLOQUEIO = value;
                }
            }
        }
        /// <summary>
        /// Free text, stored as given. Null and empty values are both accepted.
        /// </summary>
        [DataMember]
        public virtual string JUSTIFICATIVA { get; set; }

        /// <summary>
        /// The CO_DOCUMENTO setter can reset this field to null through the property below when the
        /// keys disagree.
        /// </summary>
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get { return _tB_DOCUMENTOS; }
            set
            {
                // Setting a navigation object leaves CO_DOCUMENTO untouched. Callers set both when
                // they must stay in step.
                if (!ReferenceEquals(_tB_DOCUMENTOS, value))
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }

        private TB_FILA_PROCESSO _tB_FILA_PROCESSO;
        [DataMember]
        public virtual TB_FILA_PROCESSO TB_FILA_PROCESSO
        {
            get { return _tB_FILA_PROCESSO; }
            set
            {
                // The order of assignments matters. Setting CO_FILA and then the queue keeps both.
                // Setting the queue and then a CO_FILA that differs from its CO_SEQ_FILA drops the
                // queue.
                if (!ReferenceEquals(_tB_FILA_PROCESSO, value))
                {
                    _tB_FILA_PROCESSO = value;
                }
            }
        }

        /// <summary>
        /// The reviewer link is separate from VW_USUARIO and VW_USUARIO_BLOQUEIO. Only
        /// CO_USUARIO_REVISOR clears it, and the same user object may sit in all three links.
        /// </summary>
        private VW_USUARIO _vW_USUARIO_REVISOR;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_REVISOR
        {
            get { return _vW_USUARIO_REVISOR; }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO_REVISOR, value))
                {
                    _vW_USUARIO_REVISOR = value;
                }
            }
        }

        /// <summary>
        /// The creator link, checked only by the CO_USUARIO_CADASTRO setter. Changing the reviewer
        /// or blocking key never clears it.
        /// </summary>
        private VW_USUARIO _vW_USUARIO;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO
        {
            get { return _vW_USUARIO; }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO, value))
                {
                    _vW_USUARIO = value;
                }
            }
        }

        /// <summary>
        /// The review type link. Only a change to CO_TIPO_CONFERENCIA can clear it.
        /// </summary>
        private TA_TIPO_CONFERENCIA _tA_TIPO_CONFERENCIA;
        [DataMember]
        public virtual TA_TIPO_CONFERENCIA TA_TIPO_CONFERENCIA
        {
            get { return _tA_TIPO_CONFERENCIA; }
            set
            {
                if (!ReferenceEquals(_tA_TIPO_CONFERENCIA, value))
                {
                    _tA_TIPO_CONFERENCIA = value;
                }
            }
        }

        /// <summary>
        /// The group link for CO_PACOTE. Assigning a group with a different CO_SEQ_GRUPO leaves
        /// CO_PACOTE as it was, so the two can disagree until the key is set.
        /// </summary>
        private TB_AGRUPADOR _tB_AGRUPADOR;
        [DataMember]
        public virtual TB_AGRUPADOR TB_AGRUPADOR
        {
            get { return _tB_AGRUPADOR; }
            set
            {
                // Reassigning the same object does nothing, but a different object with equal
                // contents still replaces the stored one.
                if (!ReferenceEquals(_tB_AGRUPADOR, value))
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }

        /// <summary>
        /// The reason link, checked by the CO_MOTIVO_CONFERENCIA setter against
        /// CO_SEQ_MOTIVO_CONFERENCIA.
        /// </summary>
        private TA_MOTIVO_CONFERENCIA _tA_MOTIVO_CONFERENCIA;
        [DataMember]
        public virtual TA_MOTIVO_CONFERENCIA TA_MOTIVO_CONFERENCIA
        {
            get { return _tA_MOTIVO_CONFERENCIA; }
            set
            {
                if (!ReferenceEquals(_tA_MOTIVO_CONFERENCIA, value))
                {
                    _tA_MOTIVO_CONFERENCIA = value;
                }
            }
        }

        private VW_USUARIO _vW_USUARIO_BLOQUEIO;
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_BLOQUEIO
        {
            get { return _vW_USUARIO_BLOQUEIO; }
            set
            {
                if (!ReferenceEquals(_vW_USUARIO_BLOQUEIO, value))
                {
                    // Assigning null here drops the blocking user but leaves CO_USUARIO_BLOQUEIO
                    // holding its key.
                    _vW_USUARIO_BLOQUEIO = value;
                }
            }
        }
    }
}
