/*
 * Holds one queue record as a data-contract object made of scalar columns, two child collections
 * and an in-memory Hashtable. IsReference=true makes the data contract serializer keep object
 * identity, so a child reached twice is written once. The KnownType attributes let it handle the
 * two child types. Both collection getters create an empty list on first read, so callers can add
 * items without checking for null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_MALOTE_ENVIO))]
    [KnownType(typeof(TB_DOCUMENTO_CONFERENCIA))]
    public class TB_FILA_PROCESSO
    {
        //Collections for navigation properties
        private ICollection<TB_MALOTE_ENVIO> _tB_MALOTE_ENVIO;
        private ICollection<TB_DOCUMENTO_CONFERENCIA> _tB_DOCUMENTO_CONFERENCIA;

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_FILA { get; set; }
        [DataMember]
        public virtual DateTime DT_CRIACAO { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_FECHAMENTO { get; set; }
        [DataMember]
        public virtual short NU_QUANTIDADE_MALOTES { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_INICIO_DIGIT { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_FINAL_DIGIT { get; set; }
        [DataMember]
        public virtual string ST_SITUACAO { get; set; }
        [DataMember]
        public virtual ICollection<TB_MALOTE_ENVIO> TB_MALOTE_ENVIO
        {
            // A read never yields null: a null field is replaced by a new empty List before it is
            // returned. The field can be null because it was never set, because null was assigned,
            // or because deserialization skipped it.
            get
            {
                if (_tB_MALOTE_ENVIO == null)
                {
                    _tB_MALOTE_ENVIO = new List<TB_MALOTE_ENVIO>();
                }
                return _tB_MALOTE_ENVIO;
            }
            set
            {
                // Only a different reference is stored. Assigning null is accepted, and the next
                // read replaces it with an empty list.
                if (!ReferenceEquals(_tB_MALOTE_ENVIO, value))
                {
                    _tB_MALOTE_ENVIO = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<TB_DOCUMENTO_CONFERENCIA> TB_DOCUMENTO_CONFERENCIA
        {
            // Same lazy creation as TB_MALOTE_ENVIO, so this getter also never returns null.
            get
            {
                if (_tB_DOCUMENTO_CONFERENCIA == null)
                {
                    _tB_DOCUMENTO_CONFERENCIA = new List<TB_DOCUMENTO_CONFERENCIA>();
                }
                return _tB_DOCUMENTO_CONFERENCIA;
            }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTO_CONFERENCIA, value))
                {
                    _tB_DOCUMENTO_CONFERENCIA = value;
                }
            }
        }


        /// <summary>
        /// Not a DataMember, so data contract serialization skips it. The initializer gives an
        /// empty table only to objects built with new.
        /// </summary>
        private Hashtable _hsMalotes = new Hashtable();

        /// <summary>
        /// The setter stores whatever it gets, null included, so unlike the collections this
        /// property can return null.
        /// </summary>
        public Hashtable HashMalote { get { return _hsMalotes; } set { this._hsMalotes = value; } }
    }
}
