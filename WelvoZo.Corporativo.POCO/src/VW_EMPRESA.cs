/*
 * Data-contract view of a company row together with its VW_UNIDADE units. Unlike CO_ENDERECO on
 * TB_UNIDADE, its CO_ENDERECO is a plain auto-property, so changing it clears nothing. VW_UNIDADES
 * is created as an empty list on first read, so the getter never returns null, even right after
 * being set to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// IsReference = true writes each VW_EMPRESA once per serialized graph and refers to it
    /// afterwards. KnownType admits VW_UNIDADE instances in the collection.
    /// </summary>
    [Serializable(), DataContract(IsReference = true),KnownType(typeof(VW_UNIDADE))]
    public class VW_EMPRESA
    {
        private ICollection<VW_UNIDADE> _vW_UNIDADES;

        [PrimaryKey, DataMember]
        public virtual short CO_SEQ_EMPRESA { get; set; }
        [DataMember]
        public virtual string DS_NOME_EMPRESA { get; set; }
        [DataMember]
        public virtual string DS_NOME_FANTASIA { get; set; }
        [DataMember]
        public virtual string NU_CNPJ { get; set; }
        [DataMember]
        public virtual Nullable<int> CO_ENDERECO { get; set; }
        [DataMember]
        public virtual string DS_EMAIL_CORPORATIVO { get; set; }
        [DataMember]
        public virtual string DS_WEB_SITE { get; set; }
        [DataMember]
        public virtual decimal CO_USUARIO_CADASTRO { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        [DataMember]
        public virtual bool ST_ATIVO { get; set; }
        [DataMember]
        public virtual Nullable<bool> ST_CLIENTE { get; set; }

        [DataMember]
        public virtual ICollection<VW_UNIDADE> VW_UNIDADES
        {
            get
            {
                // Created lazily, so callers can add units without a null check.
                if (_vW_UNIDADES == null)
                {
                    _vW_UNIDADES = new List<VW_UNIDADE>();
                }
                return _vW_UNIDADES;
            }
            set
            {
                if (!ReferenceEquals(_vW_UNIDADES, value))
                {
                    _vW_UNIDADES = value;
                }
            }
        }
    }
}
