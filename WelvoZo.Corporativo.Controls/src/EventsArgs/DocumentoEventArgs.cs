/*
 * Read-only payload pairing a document with its product document-type relation; the constructor
 * fixes both and stores them as given, nulls included. The nested SelecionarDocumentoHandler
 * delegate, named through DocumentoEventArgs, is the handler signature for events that raise this
 * payload.
 */
using System;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public class DocumentoEventArgs : EventArgs
    {
        TB_DOCUMENTOS _documentos;
        RL_PRODUTO_TIPODOCUMENTO _rlProTipoDoc;
        public TB_DOCUMENTOS Documento
        {
            get { return _documentos; }
        }
        public RL_PRODUTO_TIPODOCUMENTO RlProTipoDoc
        {
            get { return _rlProTipoDoc; }
        }
        public DocumentoEventArgs(TB_DOCUMENTOS doc, RL_PRODUTO_TIPODOCUMENTO rlProTipoDoc)
        {
            _documentos = doc;
            _rlProTipoDoc = rlProTipoDoc;
        }
        public delegate void SelecionarDocumentoHandler(object sender, DocumentoEventArgs args);
    }
}
