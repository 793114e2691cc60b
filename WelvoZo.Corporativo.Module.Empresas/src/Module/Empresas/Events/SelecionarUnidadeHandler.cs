/*
 * Declares the handler signature for events that carry SelecionarUnidadeEventArgs.
 */
using System;

namespace WelvoZo.Corporativo.Module.Empresas.Events
{
    public delegate void SelecionarUnidadeHandler(Object sender, SelecionarUnidadeEventArgs args);
}
