namespace WelvoZo.Corporativo.ServiceClient.ProdutoTipoDocumentoHcpService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    
    
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    IProdutoTipoDocumentoHcpService))]
    [ExportAttribute("ProdutoTipoDocumentoHcpServiceClient", typeof(IProdutoTipoDocumentoHcpService))]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ProdutoTipoDocumentoHcpServiceClient : System.ServiceModel.ClientBase<IProdutoTipoDocumentoHcpService>, IProdutoTipoDocumentoHcpService
    {
        
        public ProdutoTipoDocumentoHcpServiceClient()
        {
        }
        
        public ProdutoTipoDocumentoHcpServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public ProdutoTipoDocumentoHcpServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ProdutoTipoDocumentoHcpServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public ProdutoTipoDocumentoHcpServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public void SaveProdutoHcp(WelvoZo.Corporativo.POCO.TB_PRODUTO_HCP entity)
        {
            base.Channel.SaveProdutoHcp(entity);
        }
        
        public void SaveTipoDocumentoHcp(WelvoZo.Corporativo.POCO.TB_TIPODOCUMENTO_HCP entity)
        {
            base.Channel.SaveTipoDocumentoHcp(entity);
        }
        
        public WelvoZo.Corporativo.POCO.TB_PRODUTO_HCP LoadProdutoHcp(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoHcp filterEntity)
        {
            return base.Channel.LoadProdutoHcp(filterEntity);
        }
        
        public WelvoZo.Corporativo.POCO.TB_TIPODOCUMENTO_HCP LoadTipoDocumentoHcp(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumentoHcp filterEntity)
        {
            return base.Channel.LoadTipoDocumentoHcp(filterEntity);
        }
    }
}
