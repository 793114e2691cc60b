/*
 * Starts the Prism application with MEF, where the base Run calls these overrides in order. It
 * fills the aggregate catalog with the module assemblies, builds the container from that catalog
 * and adds the default region behaviours. It then takes the shell from the container and shows it
 * as the main window before the modules are initialised.
 */
namespace WelvoZo.Corporativo.WPF
{
    using WelvoZo.Corporativo.Infrastructure;
    using WelvoZo.Corporativo.Model.Tipificador.Views;
    using WelvoZo.Corporativo.Modules.Empresas;
    using WelvoZo.Corporativo.Modules.Malotes;
    using WelvoZo.Corporativo.Module.Configuracao;
    using WelvoZo.Corporativo.Controls;
    using WelvoZo.Corporativo.Module.Protocolo;
    using WelvoZo.Corporativo.Module.Security.Views.Perfil;
    using WelvoZo.Corporativo.ServiceClient.MaloteService;
    using Microsoft.Practices.Prism.MefExtensions;
    using Microsoft.Practices.Prism.Regions;
    using System;
    using System.ComponentModel.Composition.Hosting;
    using System.Windows;

    [CLSCompliant(false)]
    public class Bootstrapper : MefBootstrapper
    {

        #region Métodos

        /// <summary>
        /// Only forwards to the base sequence; when runWithDefaultConfiguration is true the base
        /// also registers Prism's default services.
        /// </summary>
        public override void Run(bool runWithDefaultConfiguration)
        {
            base.Run(runWithDefaultConfiguration);
        }

        protected override void ConfigureAggregateCatalog()
        {
            // Each catalog exposes the MEF exports of one assembly, so a module or view is found
            // only if its assembly is added here; the Shell export must be among them or
            // CreateShell throws.
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(Bootstrapper).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(CLPCommands).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(EmpresasModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MalotesModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(ControlModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(ProtocoloModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(ConfiguracaoModule).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(MalotesServiceClient).Assembly));
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(TipificarDocumentosView).Assembly));           
            base.AggregateCatalog.Catalogs.Add(new AssemblyCatalog(typeof(PerfilRecursoView).Assembly));
        }

        protected override void ConfigureContainer()
        {
            base.ConfigureContainer();
        }

        protected override void InitializeShell()
        {
            base.InitializeShell();

            // The shared caches of document types and group types, loaded once: each Load adds its
            // handlers again, and both reach their services through the ServiceLocator set by now.
            TipoDocumentoCache.Load();
            TipoGrupoCache.Load();
                
            // The base stored the object from CreateShell in Shell; the cast throws unless it is a
            // Window.
            App.Current.MainWindow = (Window)this.Shell;
            App.Current.MainWindow.Show();
        }

        protected override IRegionBehaviorFactory ConfigureDefaultRegionBehaviors()
        {
            IRegionBehaviorFactory defaultRegionBehaviors = base.ConfigureDefaultRegionBehaviors();

            // Added under this key only when the key is absent, so regions created later get it
            // with the base defaults.
            defaultRegionBehaviors.AddIfMissing("AutoPopulateExportedViewsBehavior",
                                                typeof(AutoPopulateExportedViewsBehavior));
            
            return defaultRegionBehaviors;
        }

        protected override DependencyObject CreateShell()
        {
            // Composed by the container, so Shell's imports come from the catalogs above.
            return this.Container.GetExportedValue<Shell>();
        }

        #endregion
        #region Atributos

        /// <summary>
        /// Static, so one value is shared by the whole process.
        /// </summary>
        public static String LastGUID = String.Empty;

        #endregion
    }
}
