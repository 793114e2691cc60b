using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.MenuService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="MenuService.IMenuService")]
    public interface IMenuService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMeuPaiBySistema", ReplyAction="http://tempuri.org/IMenuService/GetMeuPaiBySistemaResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_MENU> GetMeuPaiBySistema(decimal coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IMenuService/Salvar", ReplyAction="http://tempuri.org/IMenuService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_MENU tbMenu);
        
        [OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMenusBySistema", ReplyAction="http://tempuri.org/IMenuService/GetMenusBySistemaResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_MENU> GetMenusBySistema(decimal coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IMenuService/GetMenu", ReplyAction="http://tempuri.org/IMenuService/GetMenuResponse")]
        WelvoZo.Core.Security.POCO.TB_MENU GetMenu(decimal coSistema);
    }
}
