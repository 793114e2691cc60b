namespace WelvoZo.Corporativo.ServiceClient.MenuService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.MenuService.IMenuService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class MenuServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.MenuService.IMenuService>, WelvoZo.Corporativo.ServiceClient.MenuService.IMenuService {
        
        public MenuServiceClient() {
        }
        
        public MenuServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MenuServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MenuServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MenuServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_MENU> GetMeuPaiBySistema(decimal coSistema) {
            return base.Channel.GetMeuPaiBySistema(coSistema);
        }
        
        public int Salvar(WelvoZo.Core.Security.POCO.TB_MENU tbMenu) {
            return base.Channel.Salvar(tbMenu);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_MENU> GetMenusBySistema(decimal coSistema) {
            return base.Channel.GetMenusBySistema(coSistema);
        }
        
        public WelvoZo.Core.Security.POCO.TB_MENU GetMenu(decimal coSistema) {
            return base.Channel.GetMenu(coSistema);
        }
    }
}
