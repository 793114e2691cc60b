/*
 * Declares the data contracts that the document service client sends and receives; six are partial
 * classes with no members declared here, while TipoDocumentoHCPResponse maps four string fields.
 */
namespace WelvoZo.Corporativo.ServiceClient.BarramentoDocumentoService {
    using System.Runtime.Serialization;
    
    // Request and reply types of IBarramentoDocumentoService. Only the members that the client
    // reads are declared: those of TipoDocumentoHCPResponse (006 TipoDocumentoView).
    
    [DataContract]
    public partial class UpdateIdHcpProverRequest {
    }
    
    [DataContract]
    public partial class UpdateIdHcpProverResponse {
    }
    
    [DataContract]
    public partial class DocumentoFileResponse {
    }
    
    [DataContract]
    public partial class DocumentoHcpRequest {
    }
    
    [DataContract]
    public partial class DocumentoHcpResponse {
    }
    
    [DataContract]
    public partial class ProdutoHCPResponse {
    }
    
    [DataContract]
    public partial class TipoDocumentoHCPResponse {
        
        /// <summary>
        /// DataMember has no Name set, so the property name is the element name on the wire;
        /// renaming any of these four properties stops it matching the service's replies.
        /// </summary>
        [DataMember]
        public string CodigoTipoDocumentoHCP { get; set; }
        
        [DataMember]
        public string DescricaoTipoDocumentoHCP { get; set; }
        
        /// <summary>
        /// When the reply leaves out a subtype code or description, that property keeps its default
        /// of null.
        /// </summary>
        [DataMember]
        public string CodigoSubTipoDocumentoHCP { get; set; }
        
        [DataMember]
        public string DescricaoSubTipoDocumentoHCP { get; set; }
    }
}
