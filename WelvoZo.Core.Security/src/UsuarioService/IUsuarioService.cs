using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.POCO.Pesquisa;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Core.Security.UsuarioService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute()]
    public interface IUsuarioService
    {
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioResponse")]
        TB_USUARIO CapturarUsuario(string login);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioId", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioIdResponse")]
        TB_USUARIO CapturarUsuarioId(decimal id);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioAD", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioADResponse")]
        TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioEmail", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioEmailResponse")]
        TB_USUARIO CapturarUsuarioEmail(string email);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioCPF", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioCPFResponse")]
        TB_USUARIO CapturarUsuarioCPF(string cpf);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoId", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoIdResponse")]
        TB_USUARIO_ANTIGO CapturarUsuarioAntigoId(decimal idUsuario);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigo", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoResponse")]
        TB_USUARIO_ANTIGO CapturarUsuarioAntigo(string login);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/ValidarUsuarioAntigo", ReplyAction = "http://tempuri.org/IUsuarioService/ValidarUsuarioAntigoResponse")]
        TB_USUARIO_ANTIGO ValidarUsuarioAntigo(string login, string senhaCriptografada);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoCPF", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoCPFResponse")]
        TB_USUARIO_ANTIGO CapturarUsuarioAntigoCPF(string cpf);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoMatricula", ReplyAction = "http://tempuri.org/IUsuarioService/CapturarUsuarioAntigoMatriculaResponse")]
        TB_USUARIO_ANTIGO CapturarUsuarioAntigoMatricula(int matricula);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/TrocarSenhaPar", ReplyAction = "http://tempuri.org/IUsuarioService/TrocarSenhaParResponse")]
        bool TrocarSenhaPar(decimal coUsuario, string hashNovo, Nullable<short> novaSituacao);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AlterarSenha", ReplyAction = "http://tempuri.org/IUsuarioService/AlterarSenhaResponse")]
        bool AlterarSenha(decimal coUsuario, string senhaAntiga, string senhaNova);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/LembrarSenha", ReplyAction = "http://tempuri.org/IUsuarioService/LembrarSenhaResponse")]
        bool LembrarSenha(decimal coUsuario);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/TratarEmailAsteriscos", ReplyAction = "http://tempuri.org/IUsuarioService/TratarEmailAsteriscosResponse")]
        string TratarEmailAsteriscos(string email);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetNomesUsuarios", ReplyAction = "http://tempuri.org/IUsuarioService/GetNomesUsuariosResponse")]
        System.Collections.Generic.Dictionary<decimal, string> GetNomesUsuarios(System.Collections.Generic.List<decimal> codigos);
        
        #region UNIDADES USUÁRIO

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetUnidadesByUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/GetUnidadesByUsuarioResponse")]
        List<int> GetUnidadesByUsuario(decimal idUsuario);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AdicionarUsuarioUnidade", ReplyAction = "http://tempuri.org/IUsuarioService/AdicionarUsuarioUnidadeResponse")]
        int AdicionarUsuarioUnidade(RL_USUARIO_UNIDADE rlUserUnit);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/RemoverUsuarioUnidade", ReplyAction = "http://tempuri.org/IUsuarioService/RemoverUsuarioUnidadeResponse")]
        int RemoverUsuarioUnidade(RL_USUARIO_UNIDADE rlUsuarioUnidade);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/RemoverAllUnidadeByUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/RemoverAllUnidadeByUsuarioResponse")]
        void RemoverAllUnidadeByUsuario(decimal idUsuario);

        #endregion
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/Salvar", ReplyAction = "http://tempuri.org/IUsuarioService/SalvarResponse")]
        decimal Salvar(TB_USUARIO usuarioFiltro);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/InserirLogAcaoLogin", ReplyAction = "http://tempuri.org/IUsuarioService/InserirLogAcaoLoginResponse")]
        void InserirLogAcaoLogin(TB_LOG_ACAO logAcao);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/ListarSituacao", ReplyAction = "http://tempuri.org/IUsuarioService/ListarSituacaoResponse")]
        System.Collections.Generic.List<TB_SITUACAO_USUARIO> ListarSituacao();
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/FiltrarUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/FiltrarUsuarioResponse")]
        System.Collections.Generic.List<TB_USUARIO> FiltrarUsuario(out int qtdeTotal, TB_USUARIO filtraPesquisa, int qtdeporPg, int indice);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/InserirUsuarioPortalMe", ReplyAction = "http://tempuri.org/IUsuarioService/InserirUsuarioPortalMeResponse")]
        int InserirUsuarioPortalMe(decimal coUsuario, decimal coUsuarioCadastro);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetAllUserBySistema", ReplyAction = "http://tempuri.org/IUsuarioService/GetAllUserBySistemaResponse")]
        System.Collections.Generic.List<TB_USUARIO> GetAllUserBySistema(int coSistema, short TpSituacao, Nullable<System.DateTime> DtInicio, Nullable<System.DateTime> DtFim, string DsEmail, string DsNome, string DsCpf, string DsLogin, int CoEmpresa, Nullable<int> CoUnidade, int Referencia, ref PaginacaoControl paginacaoControl);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AtualizarSituacaoCadastroUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/AtualizarSituacaoCadastroUsuarioRespo" +
            "nse")]
        void AtualizarSituacaoCadastroUsuario(decimal coUsuario, short tpSituacao);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetAllUserBySistemaTemp", ReplyAction = "http://tempuri.org/IUsuarioService/GetAllUserBySistemaTempResponse")]
        List<TB_USUARIO> GetAllUserBySistemaTemp(int coSistema);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/EnviarEmail", ReplyAction = "http://tempuri.org/IUsuarioService/EnviarEmailResponse")]
        void EnviarEmail(string mensagem, string assunto, string RemetenteEmail, string EmailsApontamentos);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetAllUserByPerfil", ReplyAction = "http://tempuri.org/IUsuarioService/GetAllUserByPerfilResponse")]
        List<TB_USUARIO> GetAllUserByPerfil(int coPerfil);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AuthenticationByToken", ReplyAction = "http://tempuri.org/IUsuarioService/AuthenticationByTokenResponse")]
        TB_USUARIO AuthenticationByToken(string token);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AuthenticationByLoginToken", ReplyAction = "http://tempuri.org/IUsuarioService/AuthenticationByLoginTokenResponse")]
        TB_USUARIO AuthenticationByLoginToken(string token);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/AuthenticationByRFIDLoginToken", ReplyAction = "http://tempuri.org/IUsuarioService/AuthenticationByRFIDLoginTokenResponse")]
        TB_USUARIO AuthenticationByRFIDLoginToken(int coSeqUser);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetUsuariosChefeByPerfil", ReplyAction = "http://tempuri.org/IUsuarioService/GetUsuariosChefeByPerfilResponse")]
        List<TB_USUARIO> GetUsuariosChefeByPerfil(decimal coPerfil);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetUsuarioByMatricula", ReplyAction = "http://tempuri.org/IUsuarioService/GetUsuarioByMatriculaResponse")]
        TB_USUARIO GetUsuarioByMatricula(string nuMatricula);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/ValidaSessaoUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/ValidaSessaoUsuarioResponse")]
        bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/UpdateLastLogAcaoUsuario", ReplyAction = "http://tempuri.org/IUsuarioService/UpdateLastLogAcaoUsuarioResponse")]
        decimal UpdateLastLogAcaoUsuario(decimal coUsuario, string dsIp, int coSistema);
        
        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/GetQuantidadeAcessoUsuariosProtocolo", ReplyAction = "http://tempuri.org/IUsuarioService/GetQuantidadeAcessoUsuariosProtocoloResp" +
            "onse")]
        sp_UsuariosProtocolo_Result GetQuantidadeAcessoUsuariosProtocolo(Nullable<System.DateTime> dtInicio, Nullable<System.DateTime> dtFim);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/FiltrarLogAcao", ReplyAction = "http://tempuri.org/IUsuarioService/FiltrarLogAcaoResponse")]
        System.Collections.Generic.List<TB_LOG_ACAO> FiltrarLogAcao(WelvoZo.Core.Security.POCO.Pesquisa.LogAções filterEntity);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/VerificarUsuarioDominio", ReplyAction = "http://tempuri.org/IUsuarioService/VerificarUsuarioDominioResponse")]
        bool VerificarUsuarioDominio(decimal CodigoUsuario);

        [OperationContractAttribute(Action = "http://tempuri.org/IUsuarioService/VerificarAcesso45DiasDominio", ReplyAction = "http://tempuri.org/IUsuarioService/VerificarAcesso45DiasDominioResponse")]
        bool VerificarAcesso45DiasDominio(decimal CodigoUsuario);
    }
}
