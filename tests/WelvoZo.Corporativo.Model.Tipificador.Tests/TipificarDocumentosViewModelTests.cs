/*
 * Exercises TipificarDocumentosViewModel against one in-memory fake, Servicos, that stands in for
 * both the image-loading and log services and records every call. Each test opens a tab through
 * AbrirTab, which installs a signed-in identity on the thread before building the view model and
 * defining its document. Images are real temporary files written by Imagem. Tipificar runs the
 * command and blocks until WorkedCompleted fires. Dispose restores the thread principal and
 * deletes the files. The shared EventAggregator lets a test publish CloseTabEvent to the view
 * model it built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Principal;
using System.Threading;
using Microsoft.Practices.Prism.Events;
using WelvoZo.Core.Security;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Model.Tipificador.Views;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.LoadTipificadorService;
using WelvoZo.Corporativo.ServiceClient.LogTipificadorService;
using WelvoZo.ProverImagem.Model;
using Xunit;

namespace WelvoZo.Corporativo.Model.Tipificador.Tests
{
    public class TipificarDocumentosViewModelTests : IDisposable
    {
        /// <summary>
        /// Captured when the test instance is created, so Dispose can undo the principal that
        /// AbrirTab installs; xUnit builds a fresh instance per test, so no identity leaks into the
        /// next test.
        /// </summary>
        private readonly IPrincipal _anterior = Thread.CurrentPrincipal;
        private readonly List<string> _arquivos = new List<string>();
        private readonly EventAggregator _eventos = new EventAggregator();
        /// <summary>
        /// The same object is passed for both service parameters, so its lists record what each
        /// service was asked.
        /// </summary>
        private readonly Servicos _servicos = new Servicos();

        public void Dispose()
        {
            Thread.CurrentPrincipal = _anterior;
            _arquivos.ForEach(File.Delete);
        }

        private TipificarDocumentosViewModel AbrirTab(long coDocumento)
        {
            // The user code 10m and login "ana" here are what the first test expects in the opened
            // log ("1234:10") and in each loaded image's operator fields.
            var identity = new CLIdentity(10m, "Ana", "ana@exemplo.example", "ana", 1, DateTime.Now.AddHours(1), new decimal[0], 5, "M1");
            Thread.CurrentPrincipal = new GenericPrincipal(identity, new string[0]);
            var vm = new TipificarDocumentosViewModel(_eventos, _servicos, _servicos);
            vm.DefineTab(new TB_DOCUMENTOS { CO_SEQ_DOCUMENTO = coDocumento, CO_UNIDADE_ORIGEM = 5 });
            return vm;
        }

        private TbImagem Imagem(string extensao, params byte[] conteudo)
        {
            // A Guid file name keeps parallel or repeated runs from colliding; the extension is
            // upper-cased on TbImagem, which is why the loaded contract carries "TIF".
            string caminho = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "." + extensao);
            File.WriteAllBytes(caminho, conteudo);
            _arquivos.Add(caminho);
            return new TbImagem { DsCAminhoImagem = caminho, DsExtensao = extensao.ToUpper() };
        }

        private static RunWorkerCompletedEventArgs Tipificar(TipificarDocumentosViewModel vm)
        {
            RunWorkerCompletedEventArgs resultado = null;
            var fim = new ManualResetEventSlim();
            // The handler is attached before Execute so a fast completion cannot be missed; the
            // bounded Wait turns a never-raised event into a failed assertion instead of a hung
            // run.
            vm.TipificarCmd.WorkedCompleted += (s, e) => { resultado = e; fim.Set(); };
            vm.TipificarCmd.Execute(null);
            Assert.True(fim.Wait(TimeSpan.FromSeconds(10)), "WorkedCompleted was not raised");
            return resultado;
        }

        [Fact]
        public void Tipificar_LoadsEachImageIntoTheDocumentUnderTheLogOpenedForTheTab()
        {
            TipificarDocumentosViewModel vm = AbrirTab(1234);
            vm.Imagens.Add(Imagem("tif", 1, 2, 3));
            vm.Imagens.Add(Imagem("jpg", 9));

            RunWorkerCompletedEventArgs e = Tipificar(vm);

            Assert.Null(e.Error);
            // Exactly one log is opened for the tab, keyed by document 1234 and user 10, however
            // many images are sent.
            Assert.Equal(new[] { "1234:10" }, _servicos.LogsAbertos);
            Assert.Equal(2, _servicos.Carregadas.Count);
            LoadImageDataContract primeira = _servicos.Carregadas[0];
            Assert.Equal(1234, primeira.CoDocumento);
            Assert.Equal(new byte[] { 1, 2, 3 }, primeira.ImageArray);
            Assert.Equal("TIF", primeira.Extensao);
            Assert.Equal("ana", primeira.OperadorTipificador);
            Assert.Equal(10, primeira.CodOperadorTipificador);
            Assert.Equal((short?)5, primeira.Origem);
            // Origem comes from the tab's CO_UNIDADE_ORIGEM of 5, while CodOrigemImagem is 7
            // although no input here sets it.
            Assert.Equal(7, primeira.CodOrigemImagem);
            Assert.Equal("JPG", _servicos.Carregadas[1].Extensao);

            // Sent images leave Imagens and move to Tipificadas numbered 1 and 2 in send order;
            // CoImagem 501 is the fake's first return value, and CopLogTipificador is the log id
            // 77.
            Assert.Empty(vm.Imagens);
            Assert.Equal(new[] { 1, 2 }, new[] { vm.Tipificadas[0].NuOrdem, vm.Tipificadas[1].NuOrdem });
            Assert.Equal(501, vm.Tipificadas[0].CoImagem);
            Assert.Equal(77, vm.Tipificadas[1].CopLogTipificador);
        }

        [Fact]
        public void ClosingTheTab_ClosesItsLogOnly()
        {
            TipificarDocumentosViewModel vm = AbrirTab(1234);

            // A close event for another tab's Guid must leave this tab's log open.
            _eventos.GetEvent<CloseTabEvent>().Publish(new TabEventArgs { GUID = Guid.NewGuid() });
            Assert.Empty(_servicos.LogsFechados);

            _eventos.GetEvent<CloseTabEvent>().Publish(new TabEventArgs { GUID = vm.Guid });
            Assert.Equal(new long[] { 77 }, _servicos.LogsFechados);
        }

        [Fact]
        public void AFailedLoad_IsReportedAndTheImageStaysToBeSentAgain()
        {
            TipificarDocumentosViewModel vm = AbrirTab(1234);
            vm.Imagens.Add(Imagem("tif", 1));
            // With Falhar set, LoadImage throws, so the failure surfaces in e.Error and the image
            // stays queued.
            _servicos.Falhar = true;

            RunWorkerCompletedEventArgs e = Tipificar(vm);

            Assert.NotNull(e.Error);
            Assert.Single(vm.Imagens);
            Assert.Empty(vm.Tipificadas);
        }

        /// <summary>
        /// The classifier's two services, recording what they are asked.
        /// </summary>
        private class Servicos : ILoadTipificadorService, ILogTipificadorService
        {
            public readonly List<LoadImageDataContract> Carregadas = new List<LoadImageDataContract>();
            public readonly List<string> LogsAbertos = new List<string>();
            public readonly List<long> LogsFechados = new List<long>();
            public bool Falhar;

            public long LoadImage(LoadImageDataContract image)
            {
                if (Falhar)
                    throw new InvalidOperationException("servidor de imagens fora do ar");
                Carregadas.Add(image);
                // Counted after the add, so successive loads return 501, 502 and so on.
                return 500 + Carregadas.Count;
            }

            public string LoadImageEx(LoadImageDataContract image)
            {
                // A call here raises an error, which would show up in WorkedCompleted and fail the
                // first test.
                throw new NotSupportedException();
            }

            public void FinalizaDocumentoEmc(LoadImageDataContract image)
            {
                throw new NotSupportedException();
            }

            public long OpenLogTipificador(long coDocumento, decimal coUsuario)
            {
                LogsAbertos.Add(coDocumento + ":" + coUsuario);
                // The fixed id 77 is what the tests expect back as the closed log and as each
                // image's CopLogTipificador.
                return 77;
            }

            public void CloseLogTipificador(long coLogTipificador)
            {
                LogsFechados.Add(coLogTipificador);
            }
        }
    }
}
