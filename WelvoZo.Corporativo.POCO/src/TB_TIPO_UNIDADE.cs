namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Attributes;
    
    
    /// <summary>
    /// Define os tipos de Unidades encontrados no sistema como Frente de Loja, CDA, CMAS.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_UNIDADE))]
    public class TB_TIPO_UNIDADE
    {
        /// <summary>
        /// Units of this type; the getter below creates an empty list on first read instead of
        /// returning null.
        /// </summary>
        private ICollection<TB_UNIDADE> _tB_UNIDADE;
        
        [DataMember()]
        [PrimaryKey()]
        public virtual byte CO_SEQ_TIPOUNIDADE { get; set; }
        
        /// <summary>
        /// Descrever o nome deve descrever o tipo da la localização.
        /// </summary>
        [DataMember()]
        public virtual string DS_TIPO_UNIDADE { get; set; }
        
        /// <summary>
        /// Tells whether units of this type may have child units.
        /// </summary>
        [DataMember()]
        public virtual bool ST_ACEITA_UNIDADEFILHO { get; set; }
        
        [DataMember()]
        public virtual ICollection<TB_UNIDADE> TB_UNIDADE
        {
            get
            {
                if ((this._tB_UNIDADE == null))
                {
                    this._tB_UNIDADE = new List<TB_UNIDADE>();
                }
                return this._tB_UNIDADE;
            }
            set
            {
                if ((this._tB_UNIDADE != value))
                {
                    this._tB_UNIDADE = value;
                }
            }
        }
    }
}
