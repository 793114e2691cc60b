/*
 * Event arguments extending ProtocoloEventArgs with a document, three object-typed properties, an
 * optional image count and a list of ImagemVO. Each is a plain settable property with no checks,
 * so TotalImagens need not match Imagens.Count.
 */
using System.Collections.Generic;
using WelvoZo.Corporativo.Infrastructure;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Infrastructure.VO;

namespace WelvoZo.Corporativo.Controls.EventsArgs
{
    public class ProtocoloViewArgs : ProtocoloEventArgs
    {
        #region [ Properties ]

        public object Documento { get; set; }
        public object IsCrop { get; set; }
        public object IsTipificador { get; set; }
        public object IsImportPDF { get; set; }
        public int? TotalImagens { get; set; }
        public List<ImagemVO> Imagens { get; set; }

        #endregion
    }
}
