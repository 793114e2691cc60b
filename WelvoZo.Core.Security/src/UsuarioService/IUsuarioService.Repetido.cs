namespace WelvoZo.Core.Security.UsuarioService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="UsuarioService.IUsuarioService")]
    public interface IUsuarioService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuario", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuario(string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioId", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioIdResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioId(decimal id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioAD", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioADResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioEmail", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioEmailResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioEmail(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioCPF", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioCPFResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO CapturarUsuarioCPF(string cpf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoId", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoIdResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoId(decimal idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigo", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigo(string login);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/ValidarUsuarioAntigo", ReplyAction="http://tempuri.org/IUsuarioService/ValidarUsuarioAntigoResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO ValidarUsuarioAntigo(string login, string senhaCriptografada);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoCPF", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoCPFResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoCPF(string cpf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoMatricula", ReplyAction="http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoMatriculaResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO_ANTIGO CapturarUsuarioAntigoMatricula(int matricula);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/TrocarSenhaPar", ReplyAction="http://tempuri.org/IUsuarioService/TrocarSenhaParResponse")]
        bool TrocarSenhaPar(decimal coUsuario, string hashNovo, System.Nullable<short> novaSituacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AlterarSenha", ReplyAction="http://tempuri.org/IUsuarioService/AlterarSenhaResponse")]
        bool AlterarSenha(decimal coUsuario, string senhaAntiga, string senhaNova);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/LembrarSenha", ReplyAction="http://tempuri.org/IUsuarioService/LembrarSenhaResponse")]
        bool LembrarSenha(decimal coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/TratarEmailAsteriscos", ReplyAction="http://tempuri.org/IUsuarioService/TratarEmailAsteriscosResponse")]
        string TratarEmailAsteriscos(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetNomesUsuarios", ReplyAction="http://tempuri.org/IUsuarioService/GetNomesUsuariosResponse")]
        System.Collections.Generic.Dictionary<decimal, string> GetNomesUsuarios(System.Collections.Generic.List<decimal> codigos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetUnidadesByUsuario", ReplyAction="http://tempuri.org/IUsuarioService/GetUnidadesByUsuarioResponse")]
        System.Collections.Generic.List<int> GetUnidadesByUsuario(decimal idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AdicionarUsuarioUnidade", ReplyAction="http://tempuri.org/IUsuarioService/AdicionarUsuarioUnidadeResponse")]
        int AdicionarUsuarioUnidade(WelvoZo.Core.Security.POCO.RL_USUARIO_UNIDADE rlUserUnit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/RemoverUsuarioUnidade", ReplyAction="http://tempuri.org/IUsuarioService/RemoverUsuarioUnidadeResponse")]
        int RemoverUsuarioUnidade(WelvoZo.Core.Security.POCO.RL_USUARIO_UNIDADE rlUsuarioUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/RemoverAllUnidadeByUsuario", ReplyAction="http://tempuri.org/IUsuarioService/RemoverAllUnidadeByUsuarioResponse")]
        void RemoverAllUnidadeByUsuario(decimal idUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/Salvar", ReplyAction="http://tempuri.org/IUsuarioService/SalvarResponse")]
        decimal Salvar(WelvoZo.Core.Security.POCO.TB_USUARIO usuarioFiltro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/InserirLogAcaoLogin", ReplyAction="http://tempuri.org/IUsuarioService/InserirLogAcaoLoginResponse")]
        void InserirLogAcaoLogin(WelvoZo.Core.Security.POCO.TB_LOG_ACAO logAcao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/ListarSituacao", ReplyAction="http://tempuri.org/IUsuarioService/ListarSituacaoResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_SITUACAO_USUARIO> ListarSituacao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/FiltrarUsuario", ReplyAction="http://tempuri.org/IUsuarioService/FiltrarUsuarioResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> FiltrarUsuario(out int qtdeTotal, WelvoZo.Core.Security.POCO.TB_USUARIO filtraPesquisa, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/InserirUsuarioPortalMe", ReplyAction="http://tempuri.org/IUsuarioService/InserirUsuarioPortalMeResponse")]
        int InserirUsuarioPortalMe(decimal coUsuario, decimal coUsuarioCadastro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetAllUserBySistema", ReplyAction="http://tempuri.org/IUsuarioService/GetAllUserBySistemaResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> GetAllUserBySistema(int coSistema, short TpSituacao, System.Nullable<System.DateTime> DtInicio, System.Nullable<System.DateTime> DtFim, string DsEmail, string DsNome, string DsCpf, string DsLogin, int CoEmpresa, System.Nullable<int> CoUnidade, int Referencia, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AtualizarSituacaoCadastroUsuario", ReplyAction="http://tempuri.org/IUsuarioService/AtualizarSituacaoCadastroUsuarioResponse")]
        void AtualizarSituacaoCadastroUsuario(decimal coUsuario, short tpSituacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetAllUserBySistemaTemp", ReplyAction="http://tempuri.org/IUsuarioService/GetAllUserBySistemaTempResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> GetAllUserBySistemaTemp(int coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/EnviarEmail", ReplyAction="http://tempuri.org/IUsuarioService/EnviarEmailResponse")]
        void EnviarEmail(string mensagem, string assunto, string RemetenteEmail, string EmailsApontamentos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetAllUserByPerfil", ReplyAction="http://tempuri.org/IUsuarioService/GetAllUserByPerfilResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> GetAllUserByPerfil(int coPerfil);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AuthenticationByToken", ReplyAction="http://tempuri.org/IUsuarioService/AuthenticationByTokenResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByToken(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AuthenticationByLoginToken", ReplyAction="http://tempuri.org/IUsuarioService/AuthenticationByLoginTokenResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByLoginToken(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/AuthenticationByRFIDLoginToken", ReplyAction="http://tempuri.org/IUsuarioService/AuthenticationByRFIDLoginTokenResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO AuthenticationByRFIDLoginToken(int coSeqUser);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetUsuariosChefeByPerfil", ReplyAction="http://tempuri.org/IUsuarioService/GetUsuariosChefeByPerfilResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_USUARIO> GetUsuariosChefeByPerfil(decimal coPerfil);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetUsuarioByMatricula", ReplyAction="http://tempuri.org/IUsuarioService/GetUsuarioByMatriculaResponse")]
        WelvoZo.Core.Security.POCO.TB_USUARIO GetUsuarioByMatricula(string nuMatricula);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/ValidaSessaoUsuario", ReplyAction="http://tempuri.org/IUsuarioService/ValidaSessaoUsuarioResponse")]
        bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/UpdateLastLogAcaoUsuario", ReplyAction="http://tempuri.org/IUsuarioService/UpdateLastLogAcaoUsuarioResponse")]
        decimal UpdateLastLogAcaoUsuario(decimal coUsuario, string dsIp, int coSistema);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/GetQuantidadeAcessoUsuariosProtocolo", ReplyAction="http://tempuri.org/IUsuarioService/GetQuantidadeAcessoUsuariosProtocoloResponse")]
        WelvoZo.Core.Security.UsuarioService.sp_UsuariosProtocolo_Result GetQuantidadeAcessoUsuariosProtocolo(System.Nullable<System.DateTime> dtInicio, System.Nullable<System.DateTime> dtFim);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/FiltrarLogAcao", ReplyAction="http://tempuri.org/IUsuarioService/FiltrarLogAcaoResponse")]
        System.Collections.Generic.List<WelvoZo.Core.Security.POCO.TB_LOG_ACAO> FiltrarLogAcao(WelvoZo.Core.Security.POCO.Pesquisa.LogAções filterEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/VerificarUsuarioDominio", ReplyAction="http://tempuri.org/IUsuarioService/VerificarUsuarioDominioResponse")]
        bool VerificarUsuarioDominio(decimal CodigoUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUsuarioService/VerificarAcesso45DiasDominio", ReplyAction="http://tempuri.org/IUsuarioService/VerificarAcesso45DiasDominioResponse")]
        bool VerificarAcesso45DiasDominio(decimal CodigoUsuario);
    }
}
