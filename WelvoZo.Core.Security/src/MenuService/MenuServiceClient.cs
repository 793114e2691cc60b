using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.MenuService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class MenuServiceClient : ClientBase<IMenuService>, IMenuService
    {
        public MenuServiceClient()
        {
        }
        public MenuServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public MenuServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public MenuServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public MenuServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        public List<TB_MENU> GetMeuPaiBySistema(decimal coSistema)
        {
            return base.Channel.GetMeuPaiBySistema(coSistema);
        }

        public int Salvar(TB_MENU tbMenu)
        {
            return base.Channel.Salvar(tbMenu);
        }

        public List<TB_MENU> GetMenusBySistema(decimal coSistema)
        {
            return base.Channel.GetMenusBySistema(coSistema);
        }

        public TB_MENU GetMenu(decimal coSistema)
        {
            return base.Channel.GetMenu(coSistema);
        }
    }
}
