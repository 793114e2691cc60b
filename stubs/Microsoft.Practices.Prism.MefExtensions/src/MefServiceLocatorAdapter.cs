// Stand-in for Prism 4's MefServiceLocatorAdapter: serves ServiceLocator.Current (the
// CommonServiceLocator package) from the MEF container, by contract type and optional name.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.ServiceLocation;

namespace Microsoft.Practices.Prism.MefExtensions
{
    public class MefServiceLocatorAdapter : ServiceLocatorImplBase
    {
        private readonly CompositionContainer container;

        public MefServiceLocatorAdapter(CompositionContainer container)
        {
            this.container = container;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            string contract = string.IsNullOrEmpty(key) ? AttributedModelServices.GetContractName(serviceType) : key;
            var exports = this.container.GetExports<object>(contract).ToList();
            if (exports.Count == 0)
            {
                throw new ActivationException("The container exports nothing under " + contract + ".");
            }
            // With several exports under one contract, this returns the first. Prism's adapter
            // calls Single and throws instead.
            return exports[0].Value;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            string contract = AttributedModelServices.GetContractName(serviceType);
            return this.container.GetExportedValues<object>(contract);
        }
    }
}
