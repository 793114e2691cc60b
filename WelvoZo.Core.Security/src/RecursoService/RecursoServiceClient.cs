using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.RecursoService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class RecursoServiceClient : ClientBase<IRecursoService>, IRecursoService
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

        public List<TB_RECURSO> GetRecursosPagina(int coSistema)
        {
            return base.Channel.GetRecursosPagina(coSistema);
        }
        
        public List<TB_RECURSO> GetRecursosForm(int coSistema)
        {
            return base.Channel.GetRecursosForm(coSistema);
        }
        
        public List<TB_RECURSO> GetRecursoWPF(int coSistema)
        {
            return base.Channel.GetRecursoWPF(coSistema);
        }
        
        public List<TB_RECURSO> GetRecursos(int coSistema)
        {
            return base.Channel.GetRecursos(coSistema);
        }
        
        public TB_RECURSO CapturarRecurso(int coSeq)
        {
            return base.Channel.CapturarRecurso(coSeq);
        }
        
        public List<TB_TIPO_RECURSO> ListarTipo()
        {
            return base.Channel.ListarTipo();
        }
        
        public int Salvar(TB_RECURSO rec)
        {
            return base.Channel.Salvar(rec);
        }
    }
}
