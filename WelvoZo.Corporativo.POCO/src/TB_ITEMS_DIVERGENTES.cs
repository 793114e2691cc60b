/*
 * Holds one divergent-item row whose two foreign keys, CO_MALOTE and CO_TIPOITEM_MALOTE, are
 * paired with the TB_MALOTES and TA_TIPOITEM_MALOTE objects. Changing a key drops the paired
 * object when that object's own key no longer matches, so a reader finds null there until the
 * object is set again. Assigning an object leaves the key unchanged. The KnownType attributes let
 * the DataContract serializer accept both navigation types.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_TIPOITEM_MALOTE))]
    [KnownType(typeof(TB_MALOTES))]
    public class TB_ITEMS_DIVERGENTES
    {
        private int _cO_MALOTE;
        private byte _cO_TIPOITEM_MALOTE;
        private global::WelvoZo.Corporativo.POCO.TA_TIPOITEM_MALOTE _tA_TIPOITEM_MALOTE;
        private global::WelvoZo.Corporativo.POCO.TB_MALOTES _tB_MALOTES;
		
		[PrimaryKey]
		[DataMember()]
        public virtual int CO_SEQ_ITEMDIV { get; set; }

		[DataMember()]
        public virtual int CO_MALOTE
        {
            get
            {
                return _cO_MALOTE;
            }
            set
            {
                // Equal values return early, so writing the same key again never clears the
                // navigation. Example: with TB_MALOTES loaded at CO_SEQ_MALOTE 5, setting 7 nulls
                // TB_MALOTES and stores 7, while setting 5 leaves both as they are.
                if (_cO_MALOTE != value)
                {
                    if (this.TB_MALOTES != null && this.TB_MALOTES.CO_SEQ_MALOTE != value)
                    {
                        this.TB_MALOTES = null;
                    }
                    _cO_MALOTE = value;
                }
            }
        }

		[DataMember()]
        public virtual byte CO_TIPOITEM_MALOTE
        {
            get
            {
                return _cO_TIPOITEM_MALOTE;
            }
            set
            {
                if (_cO_TIPOITEM_MALOTE != value)
                {
                    // This applies the same rule as CO_MALOTE, to the byte key and
                    // TA_TIPOITEM_MALOTE.CO_SEQ_TIPOITEM_MALOTE.
                    if (this.TA_TIPOITEM_MALOTE != null && this.TA_TIPOITEM_MALOTE.CO_SEQ_TIPOITEM_MALOTE != value)
                    {
                        this.TA_TIPOITEM_MALOTE = null;
                    }
                    _cO_TIPOITEM_MALOTE = value;
                }
            }
        }

		/// <summary>
		/// Unlike the other numeric columns, this one is nullable, so a missing value reads as null
		/// rather than 0.
		/// </summary>
		[DataMember()]
        public virtual Nullable<short> CO_UNID_DESTINO { get; set; }

		[DataMember()]
        public virtual string TX_DESCRICAO { get; set; }

		[DataMember()]
        public virtual string TX_INFO_DESTINATARIO { get; set; }

		[DataMember()]
        public virtual string TP_ESPECIE { get; set; }

		[DataMember()]
        public virtual int CO_PROTIPODOC { get; set; }

		[DataMember()]
        public virtual short CO_METADATA_ID { get; set; }

		[DataMember()]
        public virtual string TX_METADATA_VALUE { get; set; }

		[DataMember()]
        public virtual Nullable<DateTime> DT_AUTENTICACAO { get; set; }

        [DataMember()]
        public virtual TA_TIPOITEM_MALOTE TA_TIPOITEM_MALOTE
        {
            get
            {
                return _tA_TIPOITEM_MALOTE;
            }
            set
            {
	            // Only a different reference is stored. CO_TIPOITEM_MALOTE is not read or written
	            // here, so it has to be kept in step separately when the object is replaced.
	            if (!ReferenceEquals(_tA_TIPOITEM_MALOTE, value))
	            {
	                _tA_TIPOITEM_MALOTE = value;
	            }
	        }
	    }

        [DataMember()]
        public virtual TB_MALOTES TB_MALOTES
        {
            get
            {
                return _tB_MALOTES;
            }
            set
            {
	            if (!ReferenceEquals(_tB_MALOTES, value))
	            {
	                _tB_MALOTES = value;
	            }
	        }
	    }
    }
}
