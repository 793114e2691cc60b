/*
 * Same signature as the print and open handlers, all taking ImprimirEtiquetaDocumentoEventArgs.
 */
namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public delegate void CloseModalEtiquetaDocumentoHandler(object sender, ImprimirEtiquetaDocumentoEventArgs args);
}
