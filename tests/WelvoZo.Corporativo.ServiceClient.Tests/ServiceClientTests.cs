/*
 * Checks the generated WCF service clients end to end: each test fills an in-memory server, hosts
 * it with Host at the address the client's own endpoint already points to, calls through the
 * client, and asserts on what comes back. The client must exist before hosting because its
 * endpoint supplies the address. The host lives only inside the using block, and disposing it
 * frees the address for the next host. Server state is seeded before hosting and read afterwards
 * through the server object, since the hosted instance is that same object. The last test hosts
 * nothing and checks through MEF that the client assembly exports every contract the screens
 * import.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.ServiceClient.AgrupadorService;
using WelvoZo.Corporativo.ServiceClient.ImgRejeitadaService;
using WelvoZo.Corporativo.ServiceClient.UsuarioService;
using WelvoZo.Library.Exceptions.Details;
using WelvoZo.ProverImagem.Model;
using WelvoZo.Util.Paginacao;
using Xunit;

namespace WelvoZo.Corporativo.ServiceClient.Tests
{
    /// <summary>
    /// The clients, built as the application builds them (default constructor, endpoint from
    /// App.config), against services that each test hosts at that endpoint's address.
    /// </summary>
    public class ServiceClientTests
    {
        /// <summary>
        /// Hosting a ready-made object needs the service class to use InstanceContextMode.Single,
        /// which the servers declare, and every call then reaches that same object. The endpoint
        /// reuses the client's configured URI with a basic HTTP binding. MaxReceivedMessageSize
        /// 10485760 (10 MiB) raises the binding's default limit of 65536 bytes on incoming
        /// messages.
        /// </summary>
        private static ServiceHost Host<TContract>(object service, ServiceEndpoint clientEndpoint)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(TContract), new BasicHttpBinding { MaxReceivedMessageSize = 10485760 }, clientEndpoint.Address.Uri);
            host.Open();
            return host;
        }

        /// <summary>
        /// Saves one group per type in the given order, and Save numbers them from 1, so the i-th
        /// type gets CO_SEQ_GRUPO i.
        /// </summary>
        private static AgrupadorServer Grupos(params TipoGrupo[] tipos)
        {
            var server = new AgrupadorServer();
            foreach (var tipo in tipos)
                server.Save(new TB_AGRUPADOR { CO_TIPO_GRUPO = (byte)tipo });
            return server;
        }

        [Fact]
        public void PagedFilterReturnsTheRequestedPageAndTheTotalThroughRef()
        {
            // Ids 1 to 6 in this order, so the PACOTE groups are 1, 3, 4 and 6, four in all.
            var server = Grupos(TipoGrupo.PACOTE, TipoGrupo.CAIXA, TipoGrupo.PACOTE, TipoGrupo.PACOTE, TipoGrupo.CAIXA, TipoGrupo.PACOTE);
            var client = new AgrupadorServiceClient();
            using (Host<IAgrupadorServer>(server, client.Endpoint))
            {
                // Page 2 at 3 records per page skips the first three PACOTE groups (1, 3, 4) and
                // leaves only 6.
                var pagina = new PaginacaoControl { PaginaAtual = 2, RegistrosPorPagina = 3 };

                // pagina travels by ref, so the client replaces it with the control the server
                // filled, and the totals below are only visible through it.
                var grupos = client.Filter(new POCO.Pesquisa.Agrupador { TipoGrupo = TipoGrupo.PACOTE }, ref pagina, new ObservableCollection<string>());

                Assert.Equal(new[] { 6 }, grupos.Select(g => g.CO_SEQ_GRUPO));
                Assert.Equal(4, pagina.TotalRegistros);
                // The server sets only TotalRegistros, so 2 pages (4 records at 3 per page) is
                // what the returned control reports from that count.
                Assert.Equal(2, pagina.TotalPaginas);
            }
        }

        [Fact]
        public void SaveReturnsTheSavedEntity()
        {
            var server = Grupos(TipoGrupo.CAIXA);
            var client = new AgrupadorServiceClient();
            using (Host<IAgrupadorServer>(server, client.Endpoint))
            {
                var criacao = new DateTime(2024, 5, 2, 10, 30, 0);

                var salvo = client.Save(new TB_AGRUPADOR { CO_TIPO_GRUPO = (byte)TipoGrupo.MALOTE, DT_CRIACAO = criacao, CO_UNIDADE_ORIGEM = 12 });

                // One group already exists, so the new one gets id 2 (count 1 plus 1).
                Assert.Equal(2, salvo.CO_SEQ_GRUPO);
                Assert.Equal((byte)TipoGrupo.MALOTE, salvo.CO_TIPO_GRUPO);
                // Date, short unit code and byte type must all survive the round trip unchanged.
                Assert.Equal(criacao, salvo.DT_CRIACAO);
                Assert.Equal((short)12, salvo.CO_UNIDADE_ORIGEM);
                Assert.Equal(2, server.Grupos.Count);
            }
        }

        [Fact]
        public void ValidationFaultReachesTheCallerTyped()
        {
            var server = Grupos(TipoGrupo.PACOTE);
            var client = new AgrupadorServiceClient();
            using (Host<IAgrupadorServer>(server, client.Endpoint))
            {
                // Group 1 exists, so the call returns normally with 1.
                Assert.Equal(1, client.AdicionarDocGrupoUnidadesValidas(new RL_DOC_GRUPO { CO_GRUPO = 1 }, new TB_USUARIO()));

                // Group 9 matches no saved group. The fault arrives as
                // FaultException<CLValidationDetail> only if the client's operation declares that
                // fault contract; without it the caller would get an untyped fault.
                var fault = Assert.Throws<FaultException<CLValidationDetail>>(
                    () => client.AdicionarDocGrupoUnidadesValidas(new RL_DOC_GRUPO { CO_GRUPO = 9 }, new TB_USUARIO()));

                Assert.Equal(17m, fault.Detail.Code);
                Assert.Equal("Grupo inexistente.", fault.Detail.Message);
            }
        }

        [Fact]
        public void NewAndExistingUserSavesEachGetTheirOwnReply()
        {
            var client = new UsuarioServiceClient();
            using (Host<IUsuarioServer>(new UsuarioServer(), client.Endpoint))
            {
                // SalvarNovo increments a counter that starts at 100, while Salvar echoes the
                // given id, so getting 101 and 55 shows each call reached its own server
                // operation.
                Assert.Equal(101m, client.SalvarNovo(new TB_USUARIO { DS_LOGIN = "novo" }));
                Assert.Equal(55m, client.Salvar(new TB_USUARIO { CO_SEQ_USUARIO = 55 }));
            }
        }

        [Fact]
        public void RejectedImagesOfAPackageComeBackWithTheirData()
        {
            var server = new ImagemRejeitadaServer();
            // Package 40 holds image 1 unrevised, image 2 revised and image 4 below, while image 3
            // belongs to package 41.
            server.Imagens.Add(new TB_IMAGEM_REJEITADA { CO_SEQ_IMAGEM = 1, CO_PACOTE = 40 });
            server.Imagens.Add(new TB_IMAGEM_REJEITADA { CO_SEQ_IMAGEM = 2, CO_PACOTE = 40, DT_REVISAO = DateTime.Today });
            server.Imagens.Add(new TB_IMAGEM_REJEITADA { CO_SEQ_IMAGEM = 3, CO_PACOTE = 41 });
            var imagem = new TB_IMAGEM_REJEITADA
            {
                CO_SEQ_IMAGEM = 4, CO_PACOTE = 40, CO_PRODUTO = 7, DS_EXTENSAO = ".tif", BL_IMAGEM = new byte[] { 1, 2, 3 },
                TIPO_REJEICAO = new TIPO_REJEICAO { CO_SEQ_TIPO_REJEICAO = 2, DS_REJEICAO = "Ilegível" },
                VW_USUARIO_CADASTRO = new ProverImagem.Model.VW_USUARIO { DS_NOME = "Ana" },
            };
            imagem.RL_IMG_REJEITADA_METADATA.Add(new RL_IMG_REJEITADA_METADATA { CO_METADA = 0, TX_CONTEUDO = "0123" });
            server.Imagens.Add(imagem);
            var client = new ImagemRejeitadaServiceClient();
            using (Host<IImagemRejeitadaServer>(server, client.Endpoint))
            {
                var pagina = new PaginacaoControl { PaginaAtual = 1, RegistrosPorPagina = 10 };

                // NuPacote 40 with Revisada false keeps images 1 and 4, giving a total of 2. Image
                // 2 is left out as revised and image 3 as another package.
                var imagens = client.FiltrarImagemRejeitada(new ProverImagem.Model.Pesquisa.ImagemRejeitada { NuPacote = 40, Revisada = false }, ref pagina);

                Assert.Equal(2, pagina.TotalRegistros);
                var recebida = imagens.Single(i => i.CO_SEQ_IMAGEM == 4);
                // Bytes, nested reference objects and the child metadata collection must all
                // deserialize on the client.
                Assert.Equal(new byte[] { 1, 2, 3 }, recebida.BL_IMAGEM);
                Assert.Equal((short)7, recebida.CO_PRODUTO);
                Assert.Equal("Ilegível", recebida.TIPO_REJEICAO.DS_REJEICAO);
                Assert.Equal("Ana", recebida.VW_USUARIO_CADASTRO.DS_NOME);
                Assert.Equal("0123", recebida.RL_IMG_REJEITADA_METADATA.Single(m => m.CO_METADA == 0).TX_CONTEUDO);
            }
        }

        [Fact]
        public void EveryContractTheScreensImportIsExportedByAClientThatImplementsIt()
        {
            // Reads the exports from the client assembly's attributes without creating any part.
            var catalog = new AssemblyCatalog(typeof(AgrupadorServiceClient).Assembly);
            var exportados = new List<string>();
            foreach (var part in catalog.Parts)
            {
                // The Lazy value is the concrete class behind the part.
                var tipo = ReflectionModelServices.GetPartType(part).Value;
                foreach (var export in part.ExportDefinitions)
                {
                    var identidade = (string)export.Metadata[CompositionConstants.ExportTypeIdentityMetadataName];
                    // Each export's type identity must be one of the interfaces the class
                    // implements, so no export promises a contract its class does not fulfil.
                    Assert.Contains(identidade, tipo.GetInterfaces().Select(AttributedModelServices.GetTypeIdentity));
                    // ContractName is collected apart from the type identity because imports match
                    // on it, and for string-named exports the two differ.
                    exportados.Add(export.ContractName);
                }
            }

            // Contract names of the interfaces the screens import, plus three imports that use a
            // plain string name.
            var importados = new[]
            {
                typeof(IAgrupadorService), typeof(DocumentoService.IDocumentoService), typeof(TramitacaoService.ITramitacaoService),
                typeof(ProdutoService.IProdutoService), typeof(PerfilService.IPerfilService), typeof(MenuService.IMenuService),
                typeof(CommonService.ICommonService), typeof(ControleService.IControleService),
            }.Select(AttributedModelServices.GetContractName)
             .Concat(new[] { "ProdutoClient", "BarramentoDocumentoServiceClient", "ProdutoTipoDocumentoHcpServiceClient" });
            // Every imported name must be among the collected exports.
            Assert.All(importados, contrato => Assert.Contains(contrato, exportados));
        }
    }
}
