/*
 * A base view model that raises change notifications through Prism's NotificationObject and holds
 * a Guid. Setting a non-empty Guid stores it, lets implementers of IRegisterEvents register their
 * events, and notifies bindings. The static properties read unit codes from appSettings as short
 * values.
 */
using System;
using System.Linq;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Commands;
using System.Windows;
using System.Configuration;
using WelvoZo.Corporativo.Infrastructure.Interfaces;
using WelvoZo.Corporativo.Infrastructure;
using Microsoft.Win32;
using Microsoft.Practices.Prism.ViewModel;

namespace WelvoZo.Corporativo.Infrastructure.Base
{
    public class CLViewModelBase : NotificationObject
    {
        public virtual Guid Guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                // Guid.Empty is ignored entirely: nothing is stored, registered or notified. Every
                // non-empty assignment, even of the same value, calls RegisterEvents again.
                if (value != Guid.Empty)
                {
                    this._guid = value;
                    if (this is IRegisterEvents)
                    {
                        ((IRegisterEvents)this).RegisterEvents();
                    }
                    RaisePropertyChanged(() => this.Guid);
                }
            }
        }

        private Guid _guid = Guid.Empty;

        public static short[] CodigosArquivosWelvozo
        {
            get
            {
                // The setting is a comma-separated list, so "1,2" gives {1, 2}. A missing key or a
                // non-numeric entry throws, and every read parses the setting again.
                return ConfigurationManager.AppSettings["UnidadesArquivosWelvozo"].Split(',').Select(a => short.Parse(a)).ToArray();
            }

        }

        public static short CodigoArquivoWelvozo
        {
            get
            {
                // Parsed on every read; a missing or non-numeric setting throws.
                return short.Parse(ConfigurationManager.AppSettings["UnidadeArquivoWelvozo"]);
            }
        }

        public static short CodigoGealcProtocolo
        {
            get
            {
                return short.Parse(ConfigurationManager.AppSettings["UnidadeGealcProtocolo"]);
            }
        }

        public static short CodigoGalpaoSantaMaria
        {
            get
            {
                return short.Parse(ConfigurationManager.AppSettings["UnidadeGalpaoSantaMaria"]);
            }
        }
   }
}
