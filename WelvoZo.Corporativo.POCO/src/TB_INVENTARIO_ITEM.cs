/*
 * Holds one inventory item with a key to its inventory and the inventory object itself. Changing
 * CO_INVENTARIO drops TB_INVENTARIO when that object's CO_SEQ_INVENTARIO differs from the new
 * value. Assigning TB_INVENTARIO leaves both CO_INVENTARIO and the parent's item list untouched.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_INVENTARIO))]
    public class TB_INVENTARIO_ITEM
    {
        private int _cO_INVENTARIO;

        //Navigation properties
        private TB_INVENTARIO _tB_INVENTARIO;

        [PrimaryKey]
        [DataMember]
        public virtual int CO_SEQ_INVENTARIO_ITEM { get; set; }
        [DataMember]
        public virtual int CO_INVENTARIO
        {
            get
            {
                return _cO_INVENTARIO;
            }
            set
            {
                // Example: the key is 7 and TB_INVENTARIO has CO_SEQ_INVENTARIO 7. Setting 8
                // clears TB_INVENTARIO. Setting 7 again is not a change, so nothing happens.
                if (_cO_INVENTARIO != value)
                {
                    if (TB_INVENTARIO != null && TB_INVENTARIO.CO_SEQ_INVENTARIO != value)
                    {
                        TB_INVENTARIO = null;
                    }
                    _cO_INVENTARIO = value;
                }
            }
        }
        [DataMember]
        public virtual int CO_AGRUPADOR { get; set; }
        [DataMember]
        public virtual int CO_USUARIO { get; set; }
        /// <summary>
        /// Nullable, unlike DT_CADASTRO, so an item can exist with no value here.
        /// </summary>
        [DataMember]
        public virtual Nullable<DateTime> DT_LEITURA { get; set; }
        [DataMember]
        public virtual string DS_ESTANTE { get; set; }
        [DataMember]
        public virtual string DS_MODULO { get; set; }
        [DataMember]
        public virtual string DS_PRATELEIRA { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        [DataMember]
        public virtual string DS_POSICAO { get; set; }
        [DataMember]
        public virtual TB_INVENTARIO TB_INVENTARIO
        {
            get
            {
                return _tB_INVENTARIO;
            }
            set
            {
                // Stores the reference only. It neither sets CO_INVENTARIO nor adds this item to
                // the parent's TB_INVENTARIO_ITEM list.
                if (!ReferenceEquals(_tB_INVENTARIO, value))
                {
                    _tB_INVENTARIO = value;
                }
            }
        }

    }
}
