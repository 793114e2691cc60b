namespace WelvoZo.Corporativo.ServiceClient.MenuService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MenuService.IMenuService")]
    public interface IMenuService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMeuPaiBySistema", ReplyAction="http://tempuri.org/IMenuService/GetMeuPaiBySistemaResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_MENU> GetMeuPaiBySistema(decimal coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMenuService/Salvar", ReplyAction="http://tempuri.org/IMenuService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_MENU tbMenu);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMenusBySistema", ReplyAction="http://tempuri.org/IMenuService/GetMenusBySistemaResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_MENU> GetMenusBySistema(decimal coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMenu", ReplyAction="http://tempuri.org/IMenuService/GetMenuResponse")]
        WelvoZo.Core.Security.POCO.TB_MENU GetMenu(decimal coSistema);
    }
}
