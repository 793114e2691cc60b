/*
 * An empty class with a parameterless constructor that does nothing.
 */
namespace WelvoZo.Core.Security.BLL
{
   public class CargoBLL
    {

        public CargoBLL()
        { 
        }
    }
}
