/*
 * Data-contract entity for one UNIDADE_CAIXA row that can point to other UNIDADE_CAIXA objects
 * through UNIDADE_CAIXA1 and UNIDADE_CAIXA2. Its primary-key setter clears UNIDADE_CAIXA2 when
 * that object's key differs from the new value, so that reference is tied to this row's key, while
 * UNIDADE_CAIXA1 is never cleared. Parent data such as CGC_UNIDADE_PAI, CO_UNIDADE_PAI and
 * NOME_UNIDADE_PAI are plain values with no link to either reference.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// KnownType for its own type together with IsReference = true lets self references serialize
    /// as references to objects already written.
    /// </summary>
    [Serializable(), DataContract(IsReference = true),KnownType(typeof(UNIDADE_CAIXA))]
    public class UNIDADE_CAIXA
    {
        private short _cO_SEQ_UNIDADE_CAIXA;
        private UNIDADE_CAIXA _uNIDADE_CAIXA1;
        private UNIDADE_CAIXA _uNIDADE_CAIXA2;

        [PrimaryKey, DataMember]
        public virtual short CO_SEQ_UNIDADE_CAIXA
        {
            get
            {
                return _cO_SEQ_UNIDADE_CAIXA;
            }
            set
            {
                if (_cO_SEQ_UNIDADE_CAIXA != value)
                {
                    // Example: with UNIDADE_CAIXA2 holding key 10, changing this key from 0 to 10
                    // keeps the reference, and changing it to 11 drops it. Setting the current key
                    // again does nothing.
                    if (UNIDADE_CAIXA2 != null && UNIDADE_CAIXA2.CO_SEQ_UNIDADE_CAIXA != value)
                    {
                        UNIDADE_CAIXA2 = null;
                    }
                    _cO_SEQ_UNIDADE_CAIXA = value;
                }
            }
        }
        [DataMember]
        public virtual Nullable<short> CGC_UNIDADE { get; set; }
        [DataMember]
        public virtual string MACRO_TIPO { get; set; }
        [DataMember]
        public virtual string SIGLA_TIPO_UNIDADE { get; set; }
        [DataMember]
        public virtual string NOME_UNIDADE { get; set; }
        [DataMember]
        public virtual string NOME_REGISTRO { get; set; }
        [DataMember]
        public virtual Nullable<short> CGC_UNIDADE_PAI { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE { get; set; }
        [DataMember]
        public virtual Nullable<short> CO_UNIDADE_PAI { get; set; }
        [DataMember]
        public virtual string NOME_UNIDADE_PAI { get; set; }
        /// <summary>
        /// Assigning either reference leaves CO_SEQ_UNIDADE_CAIXA unchanged.
        /// </summary>
        [DataMember]
        public virtual UNIDADE_CAIXA UNIDADE_CAIXA1
        {
            get
            {
                return _uNIDADE_CAIXA1;
            }
            set
            {
                if (!ReferenceEquals(_uNIDADE_CAIXA1, value))
                {
                    _uNIDADE_CAIXA1 = value;
                }
            }
        }
        [DataMember]
        public virtual UNIDADE_CAIXA UNIDADE_CAIXA2
        {
            get
            {
                return _uNIDADE_CAIXA2;
            }
            set
            {
                if (!ReferenceEquals(_uNIDADE_CAIXA2, value))
                {
                    _uNIDADE_CAIXA2 = value;
                }
            }
        }
    }
}
