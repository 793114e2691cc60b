namespace WelvoZo.Corporativo.ServiceClient.HistoricoService
{
    using System.ServiceModel;
    using System.Collections.ObjectModel;


    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IHistoricoService))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class HistoricoServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.HistoricoService.IHistoricoService>, WelvoZo.Corporativo.ServiceClient.HistoricoService.IHistoricoService
    {
        
        public HistoricoServiceClient()
        {
        }

        public HistoricoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public HistoricoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HistoricoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public HistoricoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public void Save(WelvoZo.Corporativo.POCO.TB_HISTORICO entity)
        {
            Channel.Save(entity);
        }

        public void Delete(long CodHistorico)
        {
            Channel.Delete(CodHistorico);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Historico filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Historico filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return Channel.FilterNotPaged(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.TB_HISTORICO Load(WelvoZo.Corporativo.POCO.Pesquisa.Historico filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes)
        {
            return Channel.Load(filterEntity, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_USUARIO> ListUsers()
        {
            return Channel.ListUsers();
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO> ListarMotivosDaAcao()
        {
            return Channel.ListarMotivosDaAcao();
        }
    }
}
