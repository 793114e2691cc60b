/*
 * Two delegates with one signature, both taking ImprimirEtiquetaDocumentoEventArgs, so one method
 * can serve either.
 */
namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public delegate void ImprimirEtiquetaDocumentoHandler(object sender, ImprimirEtiquetaDocumentoEventArgs args);

    public delegate void OpenModalEtiquetaDocumentoHandler(object sender, ImprimirEtiquetaDocumentoEventArgs args);
}
