namespace WelvoZo.Corporativo.ServiceClient.PerfilService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PerfilService.IPerfilService")]
    public interface IPerfilService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/Salvar", ReplyAction="http://tempuri.org/IPerfilService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_PERFIL perfil);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilSistema", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilSistemaResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilSistema(decimal coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilByUser", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilByUserResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilByUser(decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilUsuarioCodigos", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilUsuarioCodigosResponse")]
        System.Collections.ObjectModel.ObservableCollection<int> GetPerfilUsuarioCodigos(decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/FiltrarUsuario", ReplyAction="http://tempuri.org/IPerfilService/FiltrarUsuarioResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuario(out int qtdeTotal, string nomeUsuario, int coPerfil, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfil", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilResponse")]
        int AdicionarPerfil(int coPerfil, int coUsuario, int coUsuarioCadastro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/RemoverPerfilUsuario", ReplyAction="http://tempuri.org/IPerfilService/RemoverPerfilUsuarioResponse")]
        int RemoverPerfilUsuario(int coPerfil, int coUsuario, int coUsuarioRemocao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfilRecurso", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilRecursoResponse")]
        int AdicionarPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/RemoverPerfilRecurso", ReplyAction="http://tempuri.org/IPerfilService/RemoverPerfilRecursoResponse")]
        int RemoverPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfilUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilUsuarioChefeResponse")]
        int AdicionarPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/ExistsUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/ExistsUsuarioChefeResponse")]
        bool ExistsUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/ExcluirPerfilUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/ExcluirPerfilUsuarioChefeResponse")]
        int ExcluirPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetAreaByCode", ReplyAction="http://tempuri.org/IPerfilService/GetAreaByCodeResponse")]
        WelvoZo.Core.Security.POCO.TB_AREA GetAreaByCode(decimal coArea);
    }
}
