/*
 * Declares an empty public module class with no members or behaviour.
 */
using Microsoft.Practices.Prism.Regions;
using System.ComponentModel.Composition;

namespace WelvoZo.Corporativo.Controls
{
    public class ControlModule
    {
    }
}
