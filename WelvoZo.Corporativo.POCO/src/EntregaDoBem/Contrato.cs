/*
 * Carries a contract's identifying fields as a data-contract object; every value, including the
 * CPF/CNPJ number, is held as text.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.EntregaDoBem
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class Contrato
    {
        [DataMember]
        public string NumeroContrato { get; set; }

        [DataMember]
        public string NomeConsorciado { get; set; }

        [DataMember]
        public string NumeroCpfCnpj { get; set; }

        [DataMember]
        public string Grupo { get; set; }

        [DataMember]
        public string Cota { get; set; }

        /// <summary>
        /// With no Name on DataMember, the serialized element takes this member name exactly,
        /// accented letter included.
        /// </summary>
        [DataMember]
        public string Consórcio { get; set; }
    }
}
