/*
 * Tests the static TipoDocumentoCache and the older document-type picker against a product service
 * that exists only in memory. The constructor points the Prism ServiceLocator at a locator that
 * answers IProdutoService with a transparent proxy. That proxy answers CapturarProduto for product
 * 7 with one document type named NOTA and returns null for every other call. The tests rely on the
 * cache and the picker resolving the service through that locator. The picker takes its requests
 * from an EventAggregator that the test publishes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using WelvoZo.Corporativo.Controls.Views;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.ProdutoService;
using Xunit;

namespace WelvoZo.Corporativo.Controls.Tests
{
    /// <summary>
    /// The product and document-type pickers look products up through TipoDocumentoCache, which
    /// falls back to the product service. The service here knows product 7 only, with one type.
    /// </summary>
    public class TipoDocumentoCacheTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the locator is set again before every
        /// test; Locator.Instance is static, so all tests share one proxy.
        /// </summary>
        public TipoDocumentoCacheTests()
        {
            ServiceLocator.SetLocatorProvider(() => Locator.Instance);
        }

        [Fact]
        public void GetsRls_OfAProductTheServiceDoesNotKnow_IsEmpty()
        {
            // 99 is not product 7, so the proxy returns null, and the result must be an empty
            // sequence rather than null or an exception.
            Assert.Empty(TipoDocumentoCache.GetsRls(99));
        }

        [Fact]
        public void ReadyCache_FetchesAProductItDoesNotHoldFromTheService()
        {
            // CacheProduto is static, so the value set here stays for later tests in the same
            // process.
            TipoDocumentoCache.CacheProduto = true;

            // Only product 7 is known to the proxy, and the expected list holds the name of its
            // one type.
            Assert.Equal(new[] { "NOTA" }, TipoDocumentoCache.NomeTiposDocs(1, 7));
            Assert.Equal("NOTA", TipoDocumentoCache.GetTipoDoc(1, 7, "NOTA").DS_TIPO_DOCUMENTO);
        }

        [Fact]
        public void OldPicker_TakesASelectRequestOnlyInTheInstanceThatSubscribes()
        {
            // A private aggregator, so only the two view models built below hear the published
            // event.
            var eventos = new EventAggregator();
            // Only seletor has SubscribeEvent set. Both view models get a do-nothing AtualizarCMD
            // and null for their first two constructor arguments.
            var seletor = new TipoDocumentoAntigoViewModel(null, null, eventos) { SubscribeEvent = true, AtualizarCMD = new DelegateCommand(() => { }) };
            var outro = new TipoDocumentoAntigoViewModel(null, null, eventos) { AtualizarCMD = new DelegateCommand(() => { }) };
            // outro gets a GUID of its own so the test can check afterwards that the request left
            // it unchanged.
            Guid guidOutro = Guid.NewGuid();
            outro.GUID = guidOutro;
            // The request carries a fresh GUID, different from both view models', and asks for
            // product 7.
            var pedido = new ProdutoTipoDocumentoEventArgs { GUID = Guid.NewGuid(), Produto = new TB_PRODUTO { CO_SEQ_PRODUTO = 7 } };

            eventos.GetEvent<ProdutoTipoDocumentoOldSelectEvent>().Publish(pedido);

            // seletor took over the request's GUID and loaded the types of product 7 from the
            // proxy.
            Assert.Equal(pedido.GUID, seletor.GUID);
            Assert.Equal(new[] { "NOTA" }, seletor.ProdutoTipoDocumentosPais.Select(r => r.TB_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO));
            // outro kept its GUID and got no ItemsSource, so it did not act on the request.
            Assert.Equal(guidOutro, outro.GUID);
            Assert.Null(outro.ItemsSource);
        }

        /// <summary>
        /// Answers IProdutoService with the proxy, any other single type with null, and every
        /// GetAllInstances call with an empty array.
        /// </summary>
        private sealed class Locator : ServiceLocatorImplBase
        {
            public static readonly Locator Instance = new Locator();
            /// <summary>
            /// One proxy per locator; because Instance is static, that means one proxy per test
            /// run.
            /// </summary>
            private readonly object _produtoService = new ProdutoService().GetTransparentProxy();

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return serviceType == typeof(IProdutoService) ? _produtoService : null;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new object[0];
            }
        }

        /// <summary>
        /// RealProxy stands in for IProdutoService without any class implementing it. Every call on
        /// the transparent proxy reaches Invoke as a message.
        /// </summary>
        private sealed class ProdutoService : RealProxy
        {
            public ProdutoService() : base(typeof(IProdutoService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                // Every call made on the proxy arrives as a method call message, so the cast
                // holds. Args are the call's arguments in order.
                var call = (IMethodCallMessage)msg;
                object resultado = null;
                // The first argument is unboxed as short, so this check needs CapturarProduto's
                // first parameter to be a short. Other methods and other product numbers fall
                // through with a null result.
                if (call.MethodName == "CapturarProduto" && (short)call.Args[0] == 7)
                {
                    var produto = new TB_PRODUTO { CO_SEQ_PRODUTO = 7 };
                    produto.RL_PRODUTO_TIPODOCUMENTO.Add(new RL_PRODUTO_TIPODOCUMENTO { TB_TIPO_DOCUMENTO = new TB_TIPO_DOCUMENTO { DS_TIPO_DOCUMENTO = "NOTA" } });
                    resultado = produto;
                }
                // A ReturnMessage with no out arguments hands resultado back as the return value
                // of the interface call.
                return new ReturnMessage(resultado, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
