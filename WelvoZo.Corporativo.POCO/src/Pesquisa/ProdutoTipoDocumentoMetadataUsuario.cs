/*
 * Repeats the code pair of ProdutoTipoDocumentoMetadata and adds a user code and an Ordem, both
 * decimal?, so an order value can carry a fraction.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(Produto))]
    [KnownType(typeof(TipoDocumento))]
    public class ProdutoTipoDocumentoMetadataUsuario
    {
        [DataMember]
        public int? CodigoProdutoTipoDocumento { get; set; }
        [DataMember]
        public short? CodigoMetadata { get; set; }
        [DataMember]
        public decimal? CodigoUsuario { get; set; }
        [DataMember]
        public decimal? Ordem { get; set; }
    }
}
