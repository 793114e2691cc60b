using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.PerfilService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="PerfilService.IPerfilService")]
    public interface IPerfilService
    {
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/Salvar", ReplyAction="http://tempuri.org/IPerfilService/SalvarResponse")]
        int Salvar(WelvoZo.Core.Security.POCO.TB_PERFIL perfil);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilSistema", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilSistemaResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilSistema(decimal coSistema);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilByUser", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilByUserResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilByUser(decimal coUsuario);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetPerfilUsuarioCodigos", ReplyAction="http://tempuri.org/IPerfilService/GetPerfilUsuarioCodigosResponse")]
        System.Collections.Generic.List<int> GetPerfilUsuarioCodigos(decimal coUsuario);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/FiltrarUsuario", ReplyAction="http://tempuri.org/IPerfilService/FiltrarUsuarioResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuario(out int qtdeTotal, string nomeUsuario, int coPerfil, int qtdeporPg, int indice);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfil", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilResponse")]
        int AdicionarPerfil(int coPerfil, int coUsuario, int coUsuarioCadastro);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/RemoverPerfilUsuario", ReplyAction="http://tempuri.org/IPerfilService/RemoverPerfilUsuarioResponse")]
        int RemoverPerfilUsuario(int coPerfil, int coUsuario, int coUsuarioRemocao);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfilRecurso", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilRecursoResponse")]
        int AdicionarPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/RemoverPerfilRecurso", ReplyAction="http://tempuri.org/IPerfilService/RemoverPerfilRecursoResponse")]
        int RemoverPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/AdicionarPerfilUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/AdicionarPerfilUsuarioChefeResponse")]
        int AdicionarPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/ExistsUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/ExistsUsuarioChefeResponse")]
        bool ExistsUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/ExcluirPerfilUsuarioChefe", ReplyAction="http://tempuri.org/IPerfilService/ExcluirPerfilUsuarioChefeResponse")]
        int ExcluirPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe);
        
        [OperationContractAttribute(Action="http://tempuri.org/IPerfilService/GetAreaByCode", ReplyAction="http://tempuri.org/IPerfilService/GetAreaByCodeResponse")]
        WelvoZo.Core.Security.POCO.TB_AREA GetAreaByCode(decimal coArea);
    }
}
