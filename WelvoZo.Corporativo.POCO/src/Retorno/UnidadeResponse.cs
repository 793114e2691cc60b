/*
 * Serializable unit entry with a nullable short code, a name, a unit-type description and a
 * company name. The two enums are registered as known types for the data-contract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true),
    KnownType(typeof(Enums.TipoUnidade)),
    KnownType(typeof(Enums.Empresa))]
    public class UnidadeResponse
    {
        [DataMemberAttribute]
        public Int16? Codigo { get; set; }
        [DataMemberAttribute]
        public string NomeRegistro { get; set; }
        [DataMemberAttribute]
        public string DescricaoTipoUnidade { get; set; }
        [DataMemberAttribute]
        public string NomeEmpresa { get; set; }
    }
}
