namespace WelvoZo.Corporativo.ServiceClient.PerfilService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.PerfilService.IPerfilService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class PerfilServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.PerfilService.IPerfilService>, WelvoZo.Corporativo.ServiceClient.PerfilService.IPerfilService {
        
        public PerfilServiceClient() {
        }
        
        public PerfilServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PerfilServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PerfilServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PerfilServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int Salvar(WelvoZo.Core.Security.POCO.TB_PERFIL perfil) {
            return base.Channel.Salvar(perfil);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilSistema(decimal coSistema) {
            return base.Channel.GetPerfilSistema(coSistema);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_PERFIL> GetPerfilByUser(decimal coUsuario) {
            return base.Channel.GetPerfilByUser(coUsuario);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<int> GetPerfilUsuarioCodigos(decimal coUsuario) {
            return base.Channel.GetPerfilUsuarioCodigos(coUsuario);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuario(out int qtdeTotal, string nomeUsuario, int coPerfil, int qtdeporPg, int indice) {
            return base.Channel.FiltrarUsuario(out qtdeTotal, nomeUsuario, coPerfil, qtdeporPg, indice);
        }
        
        public int AdicionarPerfil(int coPerfil, int coUsuario, int coUsuarioCadastro) {
            return base.Channel.AdicionarPerfil(coPerfil, coUsuario, coUsuarioCadastro);
        }
        
        public int RemoverPerfilUsuario(int coPerfil, int coUsuario, int coUsuarioRemocao) {
            return base.Channel.RemoverPerfilUsuario(coPerfil, coUsuario, coUsuarioRemocao);
        }
        
        public int AdicionarPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso) {
            return base.Channel.AdicionarPerfilRecurso(rlPerfilRecurso);
        }
        
        public int RemoverPerfilRecurso(WelvoZo.Core.Security.POCO.RL_TBPERFIL_TBRECURSO rlPerfilRecurso) {
            return base.Channel.RemoverPerfilRecurso(rlPerfilRecurso);
        }
        
        public int AdicionarPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe) {
            return base.Channel.AdicionarPerfilUsuarioChefe(usuarioChefe);
        }
        
        public bool ExistsUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe) {
            return base.Channel.ExistsUsuarioChefe(usuarioChefe);
        }
        
        public int ExcluirPerfilUsuarioChefe(WelvoZo.Core.Security.POCO.RL_PERFIL_USUARIOCHEFE usuarioChefe) {
            return base.Channel.ExcluirPerfilUsuarioChefe(usuarioChefe);
        }
        
        public WelvoZo.Core.Security.POCO.TB_AREA GetAreaByCode(decimal coArea) {
            return base.Channel.GetAreaByCode(coArea);
        }
    }
}
