using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Core.Security.UsuarioService
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class UsuarioServiceClient : ClientBase<IUsuarioService>, IUsuarioService
    {
        public UsuarioServiceClient()
        {
        }
        public UsuarioServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        public UsuarioServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public UsuarioServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        public UsuarioServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        public TB_USUARIO CapturarUsuario(string login)
        {
            return base.Channel.CapturarUsuario(login);
        }
        
        public TB_USUARIO CapturarUsuarioId(decimal id)
        {
            return base.Channel.CapturarUsuarioId(id);
        }
        
        public TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login)
        {
            return base.Channel.CapturarUsuarioAD(activeDirectory, login);
        }
        
        public TB_USUARIO CapturarUsuarioEmail(string email)
        {
            return base.Channel.CapturarUsuarioEmail(email);
        }
        
        public TB_USUARIO CapturarUsuarioCPF(string cpf)
        {
            return base.Channel.CapturarUsuarioCPF(cpf);
        }
        
        public TB_USUARIO_ANTIGO CapturarUsuarioAntigoId(decimal idUsuario)
        {
            return base.Channel.CapturarUsuarioAntigoId(idUsuario);
        }
        
        public TB_USUARIO_ANTIGO CapturarUsuarioAntigo(string login)
        {
            return base.Channel.CapturarUsuarioAntigo(login);
        }
        
        public TB_USUARIO_ANTIGO ValidarUsuarioAntigo(string login, string senhaCriptografada)
        {
            return base.Channel.ValidarUsuarioAntigo(login, senhaCriptografada);
        }
        
        public TB_USUARIO_ANTIGO CapturarUsuarioAntigoCPF(string cpf)
        {
            return base.Channel.CapturarUsuarioAntigoCPF(cpf);
        }
        
        public TB_USUARIO_ANTIGO CapturarUsuarioAntigoMatricula(int matricula)
        {
            return base.Channel.CapturarUsuarioAntigoMatricula(matricula);
        }
        
        public bool TrocarSenhaPar(decimal coUsuario, string hashNovo, Nullable<short> novaSituacao)
        {
            return base.Channel.TrocarSenhaPar(coUsuario, hashNovo, novaSituacao);
        }
        
        public bool AlterarSenha(decimal coUsuario, string senhaAntiga, string senhaNova)
        {
            return base.Channel.AlterarSenha(coUsuario, senhaAntiga, senhaNova);
        }
        
        public bool LembrarSenha(decimal coUsuario)
        {
            return base.Channel.LembrarSenha(coUsuario);
        }
        
        public string TratarEmailAsteriscos(string email)
        {
            return base.Channel.TratarEmailAsteriscos(email);
        }
        
        public Dictionary<decimal, string> GetNomesUsuarios(List<decimal> codigos)
        {
            return base.Channel.GetNomesUsuarios(codigos);
        }
        
        public List<int> GetUnidadesByUsuario(decimal idUsuario)
        {
            return base.Channel.GetUnidadesByUsuario(idUsuario);
        }
        
        public int AdicionarUsuarioUnidade(RL_USUARIO_UNIDADE rlUserUnit)
        {
            return base.Channel.AdicionarUsuarioUnidade(rlUserUnit);
        }
        
        public int RemoverUsuarioUnidade(RL_USUARIO_UNIDADE rlUsuarioUnidade)
        {
            return base.Channel.RemoverUsuarioUnidade(rlUsuarioUnidade);
        }
        
        public void RemoverAllUnidadeByUsuario(decimal idUsuario)
        {
            base.Channel.RemoverAllUnidadeByUsuario(idUsuario);
        }
        
        public decimal Salvar(TB_USUARIO usuarioFiltro)
        {
            return base.Channel.Salvar(usuarioFiltro);
        }
        
        public void InserirLogAcaoLogin(TB_LOG_ACAO logAcao)
        {
            base.Channel.InserirLogAcaoLogin(logAcao);
        }
        
        public List<TB_SITUACAO_USUARIO> ListarSituacao()
        {
            return base.Channel.ListarSituacao();
        }
        
        public List<TB_USUARIO> FiltrarUsuario(out int qtdeTotal, TB_USUARIO filtraPesquisa, int qtdeporPg, int indice)
        {
            return base.Channel.FiltrarUsuario(out qtdeTotal, filtraPesquisa, qtdeporPg, indice);
        }
        
        public int InserirUsuarioPortalMe(decimal coUsuario, decimal coUsuarioCadastro)
        {
            return base.Channel.InserirUsuarioPortalMe(coUsuario, coUsuarioCadastro);
        }
        
        public List<TB_USUARIO> GetAllUserBySistema(int coSistema, short TpSituacao, Nullable<System.DateTime> DtInicio, Nullable<System.DateTime> DtFim, string DsEmail, string DsNome, string DsCpf, string DsLogin, int CoEmpresa, Nullable<int> CoUnidade, int Referencia, ref PaginacaoControl paginacaoControl)
        {
            return base.Channel.GetAllUserBySistema(coSistema, TpSituacao, DtInicio, DtFim, DsEmail, DsNome, DsCpf, DsLogin, CoEmpresa, CoUnidade, Referencia, ref paginacaoControl);
        }
        
        public void AtualizarSituacaoCadastroUsuario(decimal coUsuario, short tpSituacao)
        {
            base.Channel.AtualizarSituacaoCadastroUsuario(coUsuario, tpSituacao);
        }
        
        public List<TB_USUARIO> GetAllUserBySistemaTemp(int coSistema)
        {
            return base.Channel.GetAllUserBySistemaTemp(coSistema);
        }
        
        public void EnviarEmail(string mensagem, string assunto, string RemetenteEmail, string EmailsApontamentos)
        {
            base.Channel.EnviarEmail(mensagem, assunto, RemetenteEmail, EmailsApontamentos);
        }
        
        public List<TB_USUARIO> GetAllUserByPerfil(int coPerfil)
        {
            return base.Channel.GetAllUserByPerfil(coPerfil);
        }
        
        public TB_USUARIO AuthenticationByToken(string token)
        {
            return base.Channel.AuthenticationByToken(token);
        }
        
        public TB_USUARIO AuthenticationByLoginToken(string token)
        {
            return base.Channel.AuthenticationByLoginToken(token);
        }
        
        public TB_USUARIO AuthenticationByRFIDLoginToken(int coSeqUser)
        {
            return base.Channel.AuthenticationByRFIDLoginToken(coSeqUser);
        }
        
        public List<TB_USUARIO> GetUsuariosChefeByPerfil(decimal coPerfil)
        {
            return base.Channel.GetUsuariosChefeByPerfil(coPerfil);
        }
        
        public TB_USUARIO GetUsuarioByMatricula(string nuMatricula)
        {
            return base.Channel.GetUsuarioByMatricula(nuMatricula);
        }
        
        public bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema)
        {
            return base.Channel.ValidaSessaoUsuario(coUsuario, dsIp, coSistema);
        }
        
        public decimal UpdateLastLogAcaoUsuario(decimal coUsuario, string dsIp, int coSistema)
        {
            return base.Channel.UpdateLastLogAcaoUsuario(coUsuario, dsIp, coSistema);
        }
        
        public sp_UsuariosProtocolo_Result GetQuantidadeAcessoUsuariosProtocolo(Nullable<System.DateTime> dtInicio, Nullable<System.DateTime> dtFim)
        {
            return base.Channel.GetQuantidadeAcessoUsuariosProtocolo(dtInicio, dtFim);
        }
        
        public List<TB_LOG_ACAO> FiltrarLogAcao(WelvoZo.Core.Security.POCO.Pesquisa.LogAções filterEntity)
        {
            return base.Channel.FiltrarLogAcao(filterEntity);
        }
        
        public bool VerificarUsuarioDominio(decimal CodigoUsuario)
        {
            return base.Channel.VerificarUsuarioDominio(CodigoUsuario);
        }

        public bool VerificarAcesso45DiasDominio(decimal CodigoUsuario)
        {
            return base.Channel.VerificarAcesso45DiasDominio(CodigoUsuario);
        }
    }
}
