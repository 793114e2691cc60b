/*
 * Holds one status row with an integer key, a name and a collection of TB_INVENTARIO objects. With
 * IsReference set, DataContract serialization writes each shared object once and refers back to it
 * after that.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_INVENTARIO))]
    public class TB_INVENTARIO_STATUS
    {
        private ICollection<TB_INVENTARIO> _tB_INVENTARIO;
		
		[PrimaryKey]
		[DataMember()]
        public virtual int CO_SEQ_INVENTARIO_STATUS { get; set; }

		[DataMember()]
        public virtual string NOME { get; set; }

        [DataMember()]
        public virtual ICollection<TB_INVENTARIO> TB_INVENTARIO
        {
            get
            { 
                // The list is built on the first read, so the getter never returns null. This
                // holds even after the setter was given null, because the next read creates a
                // fresh empty list.
                if (_tB_INVENTARIO == null) 
                {
	                _tB_INVENTARIO = new List<TB_INVENTARIO>();
	            }
	            return _tB_INVENTARIO;
	        }
	        set
	        {
	            if (!ReferenceEquals(_tB_INVENTARIO, value))
	            {
	                _tB_INVENTARIO = value;
	            }
	        }
	    }
    }
}
