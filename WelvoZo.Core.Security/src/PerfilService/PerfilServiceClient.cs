using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;

namespace WelvoZo.Core.Security.PerfilService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class PerfilServiceClient : ClientBase<IPerfilService>, IPerfilService
    {
        public PerfilServiceClient()
        {
        }
        public PerfilServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public PerfilServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public PerfilServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public PerfilServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public int Salvar(TB_PERFIL perfil)
        {
            return base.Channel.Salvar(perfil);
        }
        
        public List<TB_PERFIL> GetPerfilSistema(decimal coSistema)
        {
            return base.Channel.GetPerfilSistema(coSistema);
        }
        
        public List<TB_PERFIL> GetPerfilByUser(decimal coUsuario)
        {
            return base.Channel.GetPerfilByUser(coUsuario);
        }
        
        public List<int> GetPerfilUsuarioCodigos(decimal coUsuario)
        {
            return base.Channel.GetPerfilUsuarioCodigos(coUsuario);
        }
        
        public List<TB_USUARIO> FiltrarUsuario(out int qtdeTotal, string nomeUsuario, int coPerfil, int qtdeporPg, int indice)
        {
            return base.Channel.FiltrarUsuario(out qtdeTotal, nomeUsuario, coPerfil, qtdeporPg, indice);
        }
        
        public int AdicionarPerfil(int coPerfil, int coUsuario, int coUsuarioCadastro)
        {
            return base.Channel.AdicionarPerfil(coPerfil, coUsuario, coUsuarioCadastro);
        }
        
        public int RemoverPerfilUsuario(int coPerfil, int coUsuario, int coUsuarioRemocao)
        {
            return base.Channel.RemoverPerfilUsuario(coPerfil, coUsuario, coUsuarioRemocao);
        }
        
        public int AdicionarPerfilRecurso(RL_TBPERFIL_TBRECURSO rlPerfilRecurso)
        {
            return base.Channel.AdicionarPerfilRecurso(rlPerfilRecurso);
        }
        
        public int RemoverPerfilRecurso(RL_TBPERFIL_TBRECURSO rlPerfilRecurso)
        {
            return base.Channel.RemoverPerfilRecurso(rlPerfilRecurso);
        }
        
        public int AdicionarPerfilUsuarioChefe(RL_PERFIL_USUARIOCHEFE usuarioChefe)
        {
            return base.Channel.AdicionarPerfilUsuarioChefe(usuarioChefe);
        }
        
        public bool ExistsUsuarioChefe(RL_PERFIL_USUARIOCHEFE usuarioChefe)
        {
            return base.Channel.ExistsUsuarioChefe(usuarioChefe);
        }
        
        public int ExcluirPerfilUsuarioChefe(RL_PERFIL_USUARIOCHEFE usuarioChefe)
        {
            return base.Channel.ExcluirPerfilUsuarioChefe(usuarioChefe);
        }
        
        public TB_AREA GetAreaByCode(decimal coArea)
        {
            return base.Channel.GetAreaByCode(coArea);
        }
    }
}
