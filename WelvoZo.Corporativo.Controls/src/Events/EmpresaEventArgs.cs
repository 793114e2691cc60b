/*
 * Read-only payload carrying a company; the constructor always replaces the default instance, so
 * passing null yields a null Empresa.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.Events
{
    public class EmpresaEventArgs : EventArgs
    {
        private TB_EMPRESA _empresa = new TB_EMPRESA();
        public TB_EMPRESA Empresa
        {
            get { return _empresa; }
        }
        public EmpresaEventArgs(TB_EMPRESA empresa)
        {
            _empresa = empresa;
        }
    }
}
