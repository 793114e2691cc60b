// Stand-in security server: the operations that WelvoZo.Core.Security calls, answered from Dados.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.POCO.Pesquisa;

namespace WelvoZo.Core.Security.Server
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
    public class Servicos : IUsuarioService, IPerfilService, ISistemaService, IRecursoService, IMenuService, IExcecaoService
    {
        // TP_RECURSO of a resource: 1 page (ASP.NET), 2 Windows Forms form, 3 WPF view.
        private const int RECURSO_PAGINA = 1, RECURSO_FORM = 2, RECURSO_WPF = 3;
        private const short SITUACAO_TROCAR_SENHA = 2;

        private readonly Dados _dados;

        public Servicos(Dados dados)
        {
            _dados = dados;
        }

        private T Ler<T>(Func<T> consulta)
        {
            lock (_dados)
            {
                return consulta();
            }
        }

        private static bool Igual(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public TB_USUARIO CapturarUsuario(string login)
        {
            return Ler(() => _dados.Usuarios.FirstOrDefault(u => Igual(u.DS_LOGIN, login)));
        }

        public TB_USUARIO CapturarUsuarioId(decimal id)
        {
            return Ler(() => _dados.Usuarios.FirstOrDefault(u => u.CO_SEQ_USUARIO == id));
        }

        public TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login)
        {
            return Ler(() => _dados.Usuarios.FirstOrDefault(u => Igual(u.DS_LOGIN_AD, login)
                && _dados.Dominios.Any(d => Igual(d.DS_DOMINIO, activeDirectory) && d.CO_EMPRESA == u.CO_EMPRESA)));
        }

        public bool VerificarUsuarioDominio(decimal CodigoUsuario)
        {
            return Ler(() => _dados.Usuarios.Any(u => u.CO_SEQ_USUARIO == CodigoUsuario && !string.IsNullOrEmpty(u.DS_LOGIN_AD)
                && _dados.Dominios.Any(d => d.CO_EMPRESA == u.CO_EMPRESA)));
        }

        /// <summary>
        /// Marks the password for change (no e-mail is sent here) and records the request.
        /// </summary>
        public bool LembrarSenha(decimal coUsuario)
        {
            return Ler(() =>
            {
                TB_USUARIO usuario = _dados.Usuarios.FirstOrDefault(u => u.CO_SEQ_USUARIO == coUsuario);
                if (usuario == null)
                {
                    return false;
                }
                usuario.TP_SITUACAO = SITUACAO_TROCAR_SENHA;
                Registrar(new TB_LOG_ACAO { CO_USUARIO = coUsuario, DS_ACAO = "LEMBRAR_SENHA", DT_ACAO = DateTime.Now });
                return true;
            });
        }

        public string TratarEmailAsteriscos(string email)
        {
            int arroba = email.IndexOf('@');
            int visiveis = Math.Min(2, Math.Max(arroba, 0));
            return arroba < 0 ? email : email.Substring(0, visiveis) + new string('*', arroba - visiveis) + email.Substring(arroba);
        }

        public void InserirLogAcaoLogin(TB_LOG_ACAO logAcao)
        {
            Ler(() => Registrar(logAcao));
        }

        private bool Registrar(TB_LOG_ACAO logAcao)
        {
            logAcao.CO_SEQ_ACAO = _dados.LogAcoes.Count + 1;
            _dados.LogAcoes.Add(logAcao);
            return true;
        }

        /// <summary>
        /// The session is valid when the user's last login to the system came from this address.
        /// </summary>
        public bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema)
        {
            return Ler(() =>
            {
                TB_LOG_ACAO ultimo = _dados.LogAcoes.Where(l => l.CO_USUARIO == coUsuario && l.DS_ACAO == "LOGIN" && l.CO_SISTEMA == coSistema)
                    .OrderBy(l => l.DT_ACAO).LastOrDefault();
                return ultimo != null && (ultimo.DS_IP == null || ultimo.DS_IP == dsIp);
            });
        }

        public List<TB_LOG_ACAO> FiltrarLogAcao(LogAções filterEntity)
        {
            return Ler(() => _dados.LogAcoes.Where(l =>
                (filterEntity.Codigo == null || l.CO_SEQ_ACAO == filterEntity.Codigo)
                && (filterEntity.CodigoUsuario == null || l.CO_USUARIO == filterEntity.CodigoUsuario)
                && (filterEntity.CodigoSistema == null || l.CO_SISTEMA == filterEntity.CodigoSistema)
                && (filterEntity.Ação == null || l.DS_ACAO == filterEntity.Ação)
                && (filterEntity.DataAção == null || l.DT_ACAO.Date == filterEntity.DataAção.Value.Date)).ToList());
        }

        public List<int> GetPerfilUsuarioCodigos(decimal coUsuario)
        {
            return Ler(() => _dados.Usuarios.Where(u => u.CO_SEQ_USUARIO == coUsuario)
                .SelectMany(u => u.RL_TBPERFIL_TBUSUARIO).Select(rl => rl.CO_PERFIL).ToList());
        }

        public TB_SISTEMA GetSistema(decimal coSistema)
        {
            return Ler(() => _dados.Sistemas.FirstOrDefault(s => s.CO_SEQ_SISTEMA == coSistema));
        }

        private List<TB_RECURSO> Recursos(int coSistema, int tipo)
        {
            return Ler(() => _dados.Recursos.Where(r => r.CO_SISTEMA == coSistema && r.TP_RECURSO == tipo).ToList());
        }

        public List<TB_RECURSO> GetRecursosPagina(int coSistema)
        {
            return Recursos(coSistema, RECURSO_PAGINA);
        }

        public List<TB_RECURSO> GetRecursosForm(int coSistema)
        {
            return Recursos(coSistema, RECURSO_FORM);
        }

        public List<TB_RECURSO> GetRecursoWPF(int coSistema)
        {
            return Recursos(coSistema, RECURSO_WPF);
        }

        public List<TB_MENU> GetMeuPaiBySistema(decimal coSistema)
        {
            return Ler(() => _dados.Menus.Where(m => m.CO_SISTEMA == coSistema && m.TB_MENU2 == null).ToList());
        }

        public decimal Inserir(TB_EXCECAO tbExcecao)
        {
            return Ler(() =>
            {
                tbExcecao.CO_SEQ_EXCECAO = _dados.Excecoes.Count + 1;
                _dados.Excecoes.Add(tbExcecao);
                return tbExcecao.CO_SEQ_EXCECAO;
            });
        }
    }
}
