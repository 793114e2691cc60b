/*
 * Holds an inventory header with a status key, its status object and a lazily created list of item
 * records. The status key setter discards the status object when a change leaves the two with
 * different keys. The item list and TB_INVENTARIO_ITEM.TB_INVENTARIO can point at each other.
 * IsReference=true lets the data contract serializer write such a cycle by reference instead of
 * following it endlessly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_INVENTARIO_STATUS))]
    [KnownType(typeof(TB_INVENTARIO_ITEM))]
    public class TB_INVENTARIO
    {
        private int _cO_INVENTARIO_STATUS;

        //Navigation properties
        private TB_INVENTARIO_STATUS _tB_INVENTARIO_STATUS;
        private ICollection<TB_INVENTARIO_ITEM> _tB_INVENTARIO_ITEM;

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_INVENTARIO { get; set; }
        [DataMember]
        public virtual int CO_INVENTARIO_STATUS
        {
            get
            {
                return _cO_INVENTARIO_STATUS;
            }
            set
            {
                // Example: the key is 1 and the status object has CO_SEQ_INVENTARIO_STATUS 1.
                // Setting 3 drops the object; setting 1 again leaves it in place.
                if (_cO_INVENTARIO_STATUS != value)
                {
                    if (TB_INVENTARIO_STATUS != null && TB_INVENTARIO_STATUS.CO_SEQ_INVENTARIO_STATUS != value)
                    {
                        TB_INVENTARIO_STATUS = null;
                    }
                    _cO_INVENTARIO_STATUS = value;
                }
            }
        }
        [DataMember]
        public virtual DateTime DT_ABERTURA { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_FECHAMENTO { get; set; }
        /// <summary>
        /// A nullable count kept as its own column. Nothing here derives it from the size of
        /// TB_INVENTARIO_ITEM, so the two can differ.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> TOTAL_ITENS { get; set; }
        [DataMember]
        public virtual string DS_MOTIVO_CANCELAMENTO { get; set; }
        [DataMember]
        public virtual TB_INVENTARIO_STATUS TB_INVENTARIO_STATUS
        {
            get
            {
                return _tB_INVENTARIO_STATUS;
            }
            set
            {
                // Assigning the status object does not write CO_INVENTARIO_STATUS.
                if (!ReferenceEquals(_tB_INVENTARIO_STATUS, value))
                {
                    _tB_INVENTARIO_STATUS = value;
                }
            }
        }

        [DataMember]
        public virtual ICollection<TB_INVENTARIO_ITEM> TB_INVENTARIO_ITEM
        {
            get
            {
                // Adding an item to this list does not set the item's CO_INVENTARIO or
                // TB_INVENTARIO; each side must be set on its own.
                if (_tB_INVENTARIO_ITEM == null)
                {
                    _tB_INVENTARIO_ITEM = new List<TB_INVENTARIO_ITEM>();
                }
                return _tB_INVENTARIO_ITEM;
            }
            set
            {
                if (!ReferenceEquals(_tB_INVENTARIO_ITEM, value))
                {
                    _tB_INVENTARIO_ITEM = value;
                }
            }
        }
    }
}
