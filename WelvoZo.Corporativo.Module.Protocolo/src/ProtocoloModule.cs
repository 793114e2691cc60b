/*
 * Declares an empty module class with no members or behavior.
 */
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Module.Protocolo
{
    public class ProtocoloModule 
    {
    }
}
