/*
 * Address data contract whose six members are all strings: street, complement, district, CEP, city
 * and UF. It carries no validation of its own.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class EnderecoColetaResponse
    {
        [DataMember]
        public string Endereco { get; set; }
        [DataMember]
        public string Complemento { get; set; }
        [DataMember]
        public string Bairro { get; set; }
        [DataMember]
        public string CEP { get; set; }
        [DataMember]
        public string Cidade { get; set; }
        [DataMember]
        public string UF { get; set; }

    }
}
