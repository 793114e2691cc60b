/*
 * Holds one billing record for a document: its key fields plus optional links to a TB_DOCUMENTOS
 * and a TB_TRAMITE object, marked for both data-contract and classic serialization. Each key
 * setter keeps the key and its linked object from disagreeing by dropping the link when the new
 * key no longer matches it. Setting a linked object never touches the key, so after assigning one
 * the caller must set the matching key as well.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// The known types let the data-contract serializer handle the linked objects, and IsReference
    /// writes a shared instance once as a reference rather than as repeated copies.
    /// </summary>
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_TRAMITE))]
    [Serializable]
    [DataContract(IsReference = true)]
    public class TB_DOCUMENTO_FATURA_NEW
    {
        private long _cO_DOCUMENTO;
        [PrimaryKey]
        [DataMember]
        public virtual long CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            // For example, with TB_DOCUMENTOS holding CO_SEQ_DOCUMENTO 7, setting 7 keeps the link
            // while setting 8 clears it; assigning the value already stored does nothing.
            set
            {
                if (_cO_DOCUMENTO != value)
                {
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

        [DataMember]
        public virtual Nullable<int> NU_FATURA { get; set; }
        [DataMember]
        public virtual DateTime DT_FATURAMENTO { get; set; }
        [DataMember]
        public virtual short CO_UNIDADE_CUSTO { get; set; }
        [DataMember]
        public virtual byte ST_REGRA_FATURAMENTO { get; set; }

        private Nullable<long> _cO_TRAMITE;
        [DataMember]
        public virtual Nullable<long> CO_TRAMITE
        {
            get { return _cO_TRAMITE; }
            // This follows the same rule as CO_DOCUMENTO, but on nullable values: setting null
            // while a TB_TRAMITE is attached clears it, since null never equals its
            // CO_SEQ_TRAMITE.
            set
            {
                if (_cO_TRAMITE != value)
                {
                    if (TB_TRAMITE != null)
                    {
                        if (TB_TRAMITE.CO_SEQ_TRAMITE != value)
                        {
                            TB_TRAMITE = null;
                        }
                    }
                    _cO_TRAMITE = value;
                }
            }
        }
        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO { get; set; }

        private TB_DOCUMENTOS _tB_DOCUMENTOS;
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

        private TB_TRAMITE _tB_TRAMITE;
        [DataMember]
        public virtual TB_TRAMITE TB_TRAMITE
        {
            get { return _tB_TRAMITE; }
            set
            {
                if (!ReferenceEquals(_tB_TRAMITE, value))
                {
                    _tB_TRAMITE = value;
                }
            }
        }
    }
}
