/*
 * Maps a product to an entry that has its own integer code and name, keyed by a byte sequence, and
 * carries an optional reference to the product row. Setting CO_PRODUTO drops that reference when
 * its CO_SEQ_PRODUTO differs from the new value. Setting TB_PRODUTO leaves CO_PRODUTO as it is.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using Microsoft.Practices.EnterpriseLibrary.Validation;
namespace WelvoZo.Corporativo.POCO
{ 
    [Serializable]
    [DataContract(IsReference=true)]
	[KnownType(typeof(TB_PRODUTO))]
    public class RL_PRODUTO_ASE
    {
        #region Primitive Properties
        [PrimaryKey]
		[DataMember]
        public virtual byte CO_SEQ_PRODUTO_ASE
        {
            get;
            set;
        }
		/// <summary>
		/// Assigning the current value is a no-op, so an unchanged key never drops the loaded
		/// product.
		/// </summary>
		private short _cO_PRODUTO;
		[DataMember]
        public virtual short CO_PRODUTO
        {
            get { return _cO_PRODUTO; }
            set
            {
                if (_cO_PRODUTO != value)
                {
                    if (this.TB_PRODUTO != null && this.TB_PRODUTO.CO_SEQ_PRODUTO != value)
                    {
                        this.TB_PRODUTO = null;
                    }
                    _cO_PRODUTO = value;
                }
            }
        }
		[DataMember]
        public virtual int CO_PRODUTO_ASE
        {
            get;
            set;
        }
		[DataMember]
        public virtual string NO_PRODUTO_ASE
        {
            get;
            set;
        }

        #endregion
        #region Navigation Properties
    
		private TB_PRODUTO _tB_PRODUTO;
        [DataMember]
        public virtual TB_PRODUTO TB_PRODUTO
        {
            get
            {
                return _tB_PRODUTO;
            }
            set
            {
                if (!ReferenceEquals(_tB_PRODUTO, value))
                {
                    _tB_PRODUTO = value;
                }
            }
        }

        #endregion
    }
    
}
