/*
 * Declares a module class whose constructor does nothing.
 */
using Microsoft.Practices.Prism.Regions;

namespace WelvoZo.Corporativo.Modules.Malotes
{
    public class MalotesModule
    {
        public MalotesModule()
        {
        }
    }
}
