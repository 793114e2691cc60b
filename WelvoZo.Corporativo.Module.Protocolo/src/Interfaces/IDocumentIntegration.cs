/*
 * Contract for an integration source that fills in a document. It carries a filter, an integration
 * code, package and queue numbers, images and the resulting document. It reports failures through
 * Error and the end of its work through WorkCompleted. DocNewViewModelBase subscribes its own
 * handlers when an integration is assigned.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Interfaces;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.VO;

namespace WelvoZo.Corporativo.Module.Protocolo.Interfaces
{
    public interface IDocumentIntegration
    {
        object FilterObject {get; set;}

        Nullable<long> CodigoIntegracao {get; set;}

        TB_DOCUMENTOS DocumentoIntegracao { get; set;}

        string NumeroPacote { get; set; }

        string NumeroFila { get; set; }

        bool CanChangeTipoDoc { get; set; }

        List<ImagemVO> Imagens { get; set; }

        event EventHandler<MessageEventArgs> Error;
        
        /// <summary>
        /// Starts the work whose end is reported through WorkCompleted.
        /// </summary>
        void DoWork();

        event EventHandler WorkCompleted;
        
        object GetValorMetadata(ITipoMetadata taTipoMeta);
    }
}
