/*
 * Links a document to a checklist entry and records whether and when it was received. It also
 * holds a receipt type, a reason text and an active flag. Each foreign-key setter nulls the loaded
 * navigation object when the new id no longer matches it. Navigation setters do not write their
 * key back, so the ids and objects must be kept consistent by the caller.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, DataContract(IsReference = true)]
    [KnownType(typeof(RL_SINISTRO_CHECKLIST))]
    [KnownType(typeof(TB_DOCUMENTOS))]
    public class RL_DOCUMENTO_AVISO_CHECKLIST
    {
        #region Primitive Properties
    
        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_DOC_CHECKLIST { get; set; }
    
        /// <summary>
        /// The document link is optional.
        /// </summary>
        [DataMember]
        public virtual Nullable<Int64> CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            set
            {
                if (_cO_DOCUMENTO != value)
                {
                    // The check is lifted to long?, so setting CO_DOCUMENTO to null also clears a
                    // loaded TB_DOCUMENTOS, since no stored key equals null.
                    if (TB_DOCUMENTOS != null && TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                    {
                        TB_DOCUMENTOS = null;
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }
        private Nullable<Int64> _cO_DOCUMENTO;
    
        [DataMember]
        public virtual int CO_SINISTRO_CHECKLIST
        {
            get { return _cO_SINISTRO_CHECKLIST; }
            set
            {
                if (_cO_SINISTRO_CHECKLIST != value)
                {
                    // A changed id drops a loaded RL_SINISTRO_CHECKLIST whose
                    // CO_SEQ_SINISTRO_CHECKLIST differs. Setting the same id does nothing.
                    if (RL_SINISTRO_CHECKLIST != null && RL_SINISTRO_CHECKLIST.CO_SEQ_SINISTRO_CHECKLIST != value)
                    {
                        RL_SINISTRO_CHECKLIST = null;
                    }
                    _cO_SINISTRO_CHECKLIST = value;
                }
            }
        }
        private int _cO_SINISTRO_CHECKLIST;
    
        [DataMember]
        public virtual Boolean ST_RECEBIDO { get; set; }
    
        [DataMember]
        public virtual Nullable<Int16> ST_TIPO_RECEBIDO { get; set; }
    
        [DataMember]
        public virtual Nullable<DateTime> DT_RECEBIMENTO { get; set; }
    
        [DataMember]
        public virtual long CO_DOCUMENTO_ASE { get; set; }
    
        [DataMember]
        public virtual Boolean ST_ATIVO { get; set; }
    
        [DataMember]
        public virtual string DS_MOTIVO { get; set; }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Only the reference is replaced, and CO_SINISTRO_CHECKLIST keeps its old value.
        /// </summary>
        [DataMember]
        public virtual RL_SINISTRO_CHECKLIST RL_SINISTRO_CHECKLIST
        {
            get { return _rL_SINISTRO_CHECKLIST; }
            set
            {
                if (!ReferenceEquals(_rL_SINISTRO_CHECKLIST, value))
                {
                    _rL_SINISTRO_CHECKLIST = value;
                }
            }
        }
        private RL_SINISTRO_CHECKLIST _rL_SINISTRO_CHECKLIST;
    
        /// <summary>
        /// Same reference-only swap, and CO_DOCUMENTO is not updated from the assigned document.
        /// </summary>
        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get { return _tB_DOCUMENTOS; }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTOS, value))
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }
        private TB_DOCUMENTOS _tB_DOCUMENTOS;

        #endregion

    }
}
