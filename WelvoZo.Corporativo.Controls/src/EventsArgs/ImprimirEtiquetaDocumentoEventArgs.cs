/*
 * Documento names the document to label and QtdeCopias gives the copy count. The count defaults to
 * 1 and is stored with no range check, so zero or negative counts pass through to handlers
 * unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    /// <summary>
    /// Classe de parâmetros usados num evento para imprimir uma
    /// etiqueta de um documento
    /// </summary>
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
    public class ImprimirEtiquetaDocumentoEventArgs : EventArgs
    {
        TB_DOCUMENTOS _documento;
        public int QtdeCopias
        {
            get { return _qtdeCopias; }
            set { _qtdeCopias = value; }
        }
        public TB_DOCUMENTOS Documento
        {
            get { return _documento; }
            set { _documento = value; }
        }
        int _qtdeCopias = 1;
    }
}
