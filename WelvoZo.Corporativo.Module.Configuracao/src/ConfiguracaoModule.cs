/*
 * Declares a public module class whose constructor does nothing.
 */
namespace WelvoZo.Corporativo.Module.Configuracao
{
    public class ConfiguracaoModule
    {
        public ConfiguracaoModule()
        {

        }
    }

}
