/*
 * Carries one TB_MALOTE_ITENS_RECEBIDOS record as a serializable data object: its key, type and
 * destination numbers, metadata and text values, an optional DT_AUTENTICACAO and a link to its
 * TB_MALOTES parent. The parent is held twice, as the CO_MALOTE number and as the TB_MALOTES
 * object. Only the number's setter keeps the two in step, by dropping a loaded parent whose key no
 * longer matches. Assigning TB_MALOTES never updates CO_MALOTE.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO {
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_MALOTES))]
    public class TB_MALOTE_ITENS_RECEBIDOS {
        #region Primitive Properties

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_ITEM_RECEBIDO
        {
            get;
            set;
        }

        [DataMember]
        public virtual int CO_MALOTE
        {
            get { return _cO_MALOTE; }
            // Trace: with CO_MALOTE at 7 and a loaded parent whose CO_SEQ_MALOTE is 7, setting 9
            // clears TB_MALOTES and stores 9. Setting 7 again changes nothing. Because the field
            // starts at 0, assigning 0 on a new object is also a no-op.
            set
            {
                if(_cO_MALOTE != value)
                {
                    if (TB_MALOTES != null)
                    {
                        if (TB_MALOTES.CO_SEQ_MALOTE != value)
                        {
                            TB_MALOTES = null;
                        }
                    }
                    _cO_MALOTE = value;
                }
            }
        }

        [DataMember]
        public virtual int CO_PROTIPODOC
        {
            get;
            set;
        }

        [DataMember]
        public virtual short? CO_UNID_DESTINO
        {
            get;
            set;
        }

        [DataMember]
        public virtual short CO_METADATA_ID
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TX_METADATA_VALUE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TX_DESCRICAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TX_INFO_DESTINATARIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string TP_ESPECIE
        {
            get;
            set;
        }

        [DataMember]
        public virtual DateTime? DT_AUTENTICACAO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties

        [DataMember]
        public virtual TB_MALOTES TB_MALOTES
        {
            get { return _tB_MALOTES; }
            // This setter accepts any object, even one whose CO_SEQ_MALOTE differs from CO_MALOTE.
            // Assign the parent first and then the key if both must agree, because setting the key
            // afterwards keeps a parent whose key matches.
            set
            {
                if (!ReferenceEquals(_tB_MALOTES, value))
                {
                    _tB_MALOTES = value;
                }
            }
        }
    
        #endregion

        #region privados
    
        private int _cO_MALOTE;
        private TB_MALOTES _tB_MALOTES;

        #endregion
    }
}
