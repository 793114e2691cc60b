/*
 * Keeps one process-wide Unity container holding one WCF client per security service contract. The
 * first read of Instance runs the private constructor, which creates six clients and registers
 * each under its interface. After that, Resolve<T> returns those same objects to every caller, and
 * Dispose acts on the shared static container.
 */
using System;
using Microsoft.Practices.Unity;
using WelvoZo.Core.Security.ExcecaoService;
using WelvoZo.Core.Security.MenuService;
using WelvoZo.Core.Security.PerfilService;
using WelvoZo.Core.Security.RecursoService;
using WelvoZo.Core.Security.SistemaService;
using WelvoZo.Core.Security.UsuarioService;


namespace WelvoZo.Core.Security.Unity
{
    public class SecurityUnityController
    {
        #region Atributos Privados

        /// <summary>
        /// Assigned both by Instance and by the constructor itself, which sets it to this before
        /// registering the clients.
        /// </summary>
        private static SecurityUnityController _unityControllerSingle = null;
        /// <summary>
        /// Built at type initialization, before any controller exists, and shared by every caller
        /// of Resolve&lt;T&gt;.
        /// </summary>
        private static IUnityContainer _container = new UnityContainer();
        private object _lockObject = new object();
        private static readonly object _instanceLock = new object();
        
        #endregion

        #region Contrutores

        public static SecurityUnityController Instance
        {
            get
            {
                // The check is repeated under a static lock, as SistemaBLL.Instancia does, so only
                // one controller is ever built and a built one is returned without the lock. The
                // lock in the constructor is per instance and does not provide that.
                if (_unityControllerSingle == null)
                {
                    lock (_instanceLock)
                    {
                        if (_unityControllerSingle == null)
                        {
                            _unityControllerSingle = new SecurityUnityController();
                        }
                    }
                }

                return _unityControllerSingle;
            }
        }

        private SecurityUnityController()
        {
            lock (_lockObject)
            {
                _unityControllerSingle = this;

                // Each client uses its parameterless constructor, so its binding and address come
                // from the application configuration for its contract.
                var svcMenu = new MenuServiceClient();
                var svcPerfil = new PerfilServiceClient();
                var svcRecurso = new RecursoServiceClient();
                var svcSistema = new SistemaServiceClient();
                var svcUsuario = new UsuarioServiceClient();
                var svcExcecao = new ExcecaoServiceClient();

                // RegisterInstance keeps this one object, so every Resolve of the interface
                // returns this same client instead of building a new one.
                _container.RegisterInstance(typeof(IMenuService), svcMenu);
                _container.RegisterInstance(typeof(IPerfilService), svcPerfil);
                _container.RegisterInstance(typeof(IRecursoService), svcRecurso);
                _container.RegisterInstance(typeof(ISistemaService), svcSistema);
                _container.RegisterInstance(typeof(IUsuarioService), svcUsuario);
                _container.RegisterInstance(typeof(IExcecaoService), svcExcecao);
            }
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Registering again under the same type T replaces the instance held for T.
        /// </summary>
        private void AdicionarServico<T>(Object service)
        {
            _container.RegisterInstance(typeof(T), service);
        }

        #endregion

        #region Métodos Públicos

        public T Resolve<T>()
        {
           // For example, Resolve<IPerfilService>() yields the PerfilServiceClient created in the
           // constructor.
           return _container.Resolve<T>();
        }

        public void Dispose()
        {
            // Under RegisterInstance's default lifetime the container owns the registered clients,
            // so disposing it also disposes all six.
            _container.Dispose();
        }

        #endregion
    }
}
