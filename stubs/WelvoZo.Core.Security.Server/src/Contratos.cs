// Stand-in security server: the service contracts of WelvoZo.Core.Security, restated with only the
// operations that its jobs call (same names, namespace and actions, the POCOs as data contracts).
using System.Collections.Generic;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Core.Security.POCO.Pesquisa;

namespace WelvoZo.Core.Security.Server
{
    [ServiceContract(Name = "IUsuarioService", Namespace = "http://tempuri.org/")]
    public interface IUsuarioService
    {
        [OperationContract]
        TB_USUARIO CapturarUsuario(string login);

        [OperationContract]
        TB_USUARIO CapturarUsuarioId(decimal id);

        [OperationContract]
        TB_USUARIO CapturarUsuarioAD(string activeDirectory, string login);

        [OperationContract]
        bool LembrarSenha(decimal coUsuario);

        [OperationContract]
        string TratarEmailAsteriscos(string email);

        [OperationContract]
        void InserirLogAcaoLogin(TB_LOG_ACAO logAcao);

        [OperationContract]
        bool ValidaSessaoUsuario(decimal coUsuario, string dsIp, int coSistema);

        [OperationContract]
        List<TB_LOG_ACAO> FiltrarLogAcao(LogAções filterEntity);

        [OperationContract]
        bool VerificarUsuarioDominio(decimal CodigoUsuario);
    }

    [ServiceContract(Name = "IPerfilService", Namespace = "http://tempuri.org/")]
    public interface IPerfilService
    {
        [OperationContract]
        List<int> GetPerfilUsuarioCodigos(decimal coUsuario);
    }

    [ServiceContract(Name = "ISistemaService", Namespace = "http://tempuri.org/")]
    public interface ISistemaService
    {
        [OperationContract]
        TB_SISTEMA GetSistema(decimal coSistema);
    }

    [ServiceContract(Name = "IRecursoService", Namespace = "http://tempuri.org/")]
    public interface IRecursoService
    {
        [OperationContract]
        List<TB_RECURSO> GetRecursosPagina(int coSistema);

        [OperationContract]
        List<TB_RECURSO> GetRecursosForm(int coSistema);

        [OperationContract]
        List<TB_RECURSO> GetRecursoWPF(int coSistema);
    }

    [ServiceContract(Name = "IMenuService", Namespace = "http://tempuri.org/")]
    public interface IMenuService
    {
        [OperationContract]
        List<TB_MENU> GetMeuPaiBySistema(decimal coSistema);
    }

    [ServiceContract(Name = "IExcecaoService", Namespace = "http://tempuri.org/")]
    public interface IExcecaoService
    {
        [OperationContract]
        decimal Inserir(TB_EXCECAO tbExcecao);
    }
}
