/*
 * In-memory servers that answer the client contracts over real WCF hosting. Each is a singleton,
 * so the test and every call share its list or counter. Filters select from the lists, and
 * Paging.Page cuts the result and writes the total into the ref paging control, which WCF returns
 * to the client with the reply.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Library.Exceptions.Details;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.ServiceClient.Tests
{
    // The services' side of the contracts, written as a server declares them: default Actions
    // (http://tempuri.org/I<Service>/<Op>, reply <Op>Response), so a client whose Action,
    // ReplyAction, parameter or data contract differs from the server's fails its test.

    [ServiceContract(Name = "IAgrupadorService", Namespace = "http://tempuri.org/")]
    public interface IAgrupadorServer
    {
        /// <summary>
        /// The ref parameter is sent with the request and returned with the reply, which is how the
        /// paging totals reach the caller.
        /// </summary>
        [OperationContract]
        ObservableCollection<TB_AGRUPADOR> Filter(POCO.Pesquisa.Agrupador filterEntity, ref PaginacaoControl paginacaoControl, ObservableCollection<string> includes);

        [OperationContract]
        TB_AGRUPADOR Save(TB_AGRUPADOR entity);

        /// <summary>
        /// Declaring the fault lets the thrown CLValidationDetail be serialized into the fault
        /// message instead of reaching the client as a generic fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CLValidationDetail))]
        int AdicionarDocGrupoUnidadesValidas(RL_DOC_GRUPO rlDocGrupo, TB_USUARIO usuario);
    }

    [ServiceContract(Name = "IUsuarioService", Namespace = "http://tempuri.org/")]
    public interface IUsuarioServer
    {
        [OperationContract]
        decimal Salvar(TB_USUARIO usuarioFiltro);

        [OperationContract]
        decimal SalvarNovo(TB_USUARIO usuarioFiltro);
    }

    [ServiceContract(Name = "IImagemRejeitadaService", Namespace = "http://tempuri.org/")]
    public interface IImagemRejeitadaServer
    {
        [OperationContract]
        ObservableCollection<TB_IMAGEM_REJEITADA> FiltrarImagemRejeitada(ProverImagem.Model.Pesquisa.ImagemRejeitada filterEntity, ref PaginacaoControl pgControl);
    }

    internal static class Paging
    {
        /// <summary>
        /// Pages are numbered from 1, so page 2 at 3 per page skips 3 and takes up to 3.
        /// TotalRegistros counts every match before slicing, so it stays the full total even when
        /// the page is empty or past the end.
        /// </summary>
        public static ObservableCollection<T> Page<T>(IEnumerable<T> found, PaginacaoControl pg)
        {
            // Materialized once so that the count and the slice come from the same enumeration.
            var all = found.ToList();
            pg.TotalRegistros = all.Count;
            return new ObservableCollection<T>(all.Skip((pg.PaginaAtual - 1) * pg.RegistrosPorPagina).Take(pg.RegistrosPorPagina));
        }
    }

    /// <summary>
    /// Single instance is required to host a ready-made object with ServiceHost, and it keeps the
    /// state between calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class AgrupadorServer : IAgrupadorServer
    {
        /// <summary>
        /// Public so tests can seed and inspect it, and the hosted calls change this same list.
        /// </summary>
        public readonly List<TB_AGRUPADOR> Grupos = new List<TB_AGRUPADOR>();

        public ObservableCollection<TB_AGRUPADOR> Filter(POCO.Pesquisa.Agrupador filterEntity, ref PaginacaoControl paginacaoControl, ObservableCollection<string> includes)
        {
            var tipo = filterEntity.TipoGrupo;
            // A null TipoGrupo selects every group. Otherwise only groups whose byte type equals
            // the enum value are kept.
            return Paging.Page(Grupos.Where(g => tipo == null || g.CO_TIPO_GRUPO == (byte)tipo.Value), paginacaoControl);
        }

        public TB_AGRUPADOR Save(TB_AGRUPADOR entity)
        {
            // Ids follow the list size: 1 for the first save, 2 for the second, and so on. The
            // caller's entity is changed and then returned.
            entity.CO_SEQ_GRUPO = Grupos.Count + 1;
            Grupos.Add(entity);
            return entity;
        }

        public int AdicionarDocGrupoUnidadesValidas(RL_DOC_GRUPO rlDocGrupo, TB_USUARIO usuario)
        {
            // All is true on an empty list, so with no groups every id is rejected.
            if (Grupos.All(g => g.CO_SEQ_GRUPO != rlDocGrupo.CO_GRUPO))
                throw new FaultException<CLValidationDetail>(new CLValidationDetail(17m, "Grupo inexistente."), "Grupo inexistente.");
            return 1;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UsuarioServer : IUsuarioServer
    {
        /// <summary>
        /// Shared by all calls to the singleton, so successive SalvarNovo calls return 101, 102 and
        /// so on.
        /// </summary>
        private decimal ultimo = 100;

        public decimal Salvar(TB_USUARIO usuarioFiltro)
        {
            return usuarioFiltro.CO_SEQ_USUARIO;
        }

        public decimal SalvarNovo(TB_USUARIO usuarioFiltro)
        {
            // Pre-increment, so the first call returns 101, not 100.
            return ++ultimo;
        }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class ImagemRejeitadaServer : IImagemRejeitadaServer
    {
        public readonly List<TB_IMAGEM_REJEITADA> Imagens = new List<TB_IMAGEM_REJEITADA>();

        public ObservableCollection<TB_IMAGEM_REJEITADA> FiltrarImagemRejeitada(ProverImagem.Model.Pesquisa.ImagemRejeitada filterEntity, ref PaginacaoControl pgControl)
        {
            // NuPacote 0 means any package, and a null Revisada means revised or not. Otherwise
            // Revisada true keeps images with DT_REVISAO set and false keeps those without.
            return Paging.Page(Imagens.Where(i => (filterEntity.NuPacote == 0 || i.CO_PACOTE == filterEntity.NuPacote)
                                                  && (filterEntity.Revisada == null || i.DT_REVISAO.HasValue == filterEntity.Revisada)), pgControl);
        }
    }
}
