using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.SistemaService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class SistemaServiceClient : ClientBase<ISistemaService>, ISistemaService
    {
        public SistemaServiceClient()
        {
        }
        public SistemaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public SistemaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public SistemaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public SistemaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public TB_SISTEMA GetSistema(decimal coSistema)
        {
            return base.Channel.GetSistema(coSistema);
        }

        public List<TB_SISTEMA> ListarSistemas()
        {
            return base.Channel.ListarSistemas();
        }

        public int Salvar(TB_SISTEMA sistema)
        {
            return base.Channel.Salvar(sistema);
        }
    }
}
