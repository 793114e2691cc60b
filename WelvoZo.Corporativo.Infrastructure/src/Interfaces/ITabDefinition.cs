/*
 * Accepts tab setup data as a single object or a keyed dictionary.
 */
using System.Collections.Generic;

namespace WelvoZo.Corporativo.Infrastructure.Interfaces
{
    public interface ITabDefinition
    {
        void DefineTab(object parameter);

        void DefineTab(IDictionary<string, object> parameters);
    }
}
