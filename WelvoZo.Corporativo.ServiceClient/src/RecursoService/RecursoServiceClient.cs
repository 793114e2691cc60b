namespace WelvoZo.Corporativo.ServiceClient.RecursoService
{
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics;
    
    
    /// <summary>Client para o serviço que trata os recursos</summary>
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    [ExportAttribute(typeof(
    IRecursoService))]
    [DebuggerStepThrough()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RecursoServiceClient : System.ServiceModel.ClientBase<IRecursoService>, IRecursoService
    {
        
        public RecursoServiceClient()
        {
        }
        
        public RecursoServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public RecursoServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public RecursoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public RecursoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public ObservableCollection<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursosPagina(int coSistema)
        {
            return base.Channel.GetRecursosPagina(coSistema);
        }
        
        public ObservableCollection<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursosForm(int coSistema)
        {
            return base.Channel.GetRecursosForm(coSistema);
        }
        
        public ObservableCollection<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursoWPF(int coSistema)
        {
            return base.Channel.GetRecursoWPF(coSistema);
        }
        
        public ObservableCollection<WelvoZo.Core.Security.POCO.TB_RECURSO> GetRecursos(int coSistema)
        {
            return base.Channel.GetRecursos(coSistema);
        }
        
        public WelvoZo.Core.Security.POCO.TB_RECURSO CapturarRecurso(int coSeq)
        {
            return base.Channel.CapturarRecurso(coSeq);
        }
        
        public ObservableCollection<WelvoZo.Core.Security.POCO.TB_TIPO_RECURSO> ListarTipo()
        {
            return base.Channel.ListarTipo();
        }
        
        public int Salvar(WelvoZo.Core.Security.POCO.TB_RECURSO rec)
        {
            return base.Channel.Salvar(rec);
        }
        
        public bool IsRecursoInPerfil(int coRecurso)
        {
            return base.Channel.IsRecursoInPerfil(coRecurso);
        }
        
        public int RemoverRecurso(int coRecurso)
        {
            return base.Channel.RemoverRecurso(coRecurso);
        }
    }
}
