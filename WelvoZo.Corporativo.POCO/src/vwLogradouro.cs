/*
 * Data-contract lookup row with no logic. Five of its seven properties are marked PrimaryKey:
 * ufe_sg, loc_no, bai_no, log_no and nome. cep and log_complemento are not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;
using WelvoZo.Util;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable(), DataContract(IsReference = true)]
    public class vwLogradouro
    {
        [PrimaryKey, DataMember]
        public virtual string ufe_sg { get; set; }
        [PrimaryKey, DataMember]
        public virtual string loc_no { get; set; }
        [PrimaryKey, DataMember]
        public virtual string bai_no { get; set; }
        [PrimaryKey, DataMember]
        public virtual string log_no { get; set; }
        [DataMember]
        public virtual string cep { get; set; }
        [DataMember]
        public virtual string log_complemento { get; set; }
        [PrimaryKey, DataMember]
        public virtual string nome { get; set; }
    }
}
