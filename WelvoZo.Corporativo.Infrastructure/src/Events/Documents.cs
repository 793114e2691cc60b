using System;
using WelvoZo.Corporativo.POCO;
using Microsoft.Practices.Prism.Events;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Infrastructure.Events
{
    #region Message To Add/Modify/CloseTab
    /// <summary>
    /// Evento disparado para abastecer uma unidade de bandeja - SCANNER - NOVO CONTINETE
    /// </summary>
    public class AbastecerUnidadeEvent : CompositePresentationEvent<Int16> { }

    /// <summary>
    /// The Prism events below are matched by type, so publisher and subscriber must use the same
    /// event class and payload type.
    /// </summary>
    public class RotateEvent : CompositePresentationEvent<RotateEventArgs> { }

    public class CropEvent : CompositePresentationEvent<CropEventArgs> { }

    public class RemoveImageEvent : CompositePresentationEvent<RemoveImageEventArgs> { }

    public class RelatorioEvent : CompositePresentationEvent<RelatorioEventArgs> { }

    /// <summary>
    /// Evento que deve ser disparado para adicionar uma TAB
    /// </summary>
    public class AdicionarTabEvent : CompositePresentationEvent<TabEventArgs> { }

    /// <summary>
    /// Evento que deve ser disparado para alterar uma TAB
    /// </summary>
    public class ModificarTabEvent : CompositePresentationEvent<TabEventArgs> { }

    /// <summary>
    /// Evento que deve ser disparado para fechar uma TAB
    /// </summary>
    public class CloseTabEvent : CompositePresentationEvent<TabEventArgs> { }
    #endregion

    #region Messages to Documents (Fonte)
    /// <summary>
    /// Evento disparado para criar um novo DOCUMENTO - FIM
    /// </summary>
    public class DocumentEvent : CompositePresentationEvent<DocumentEventArgs> { }

    /// <summary>
    /// Evento disparado para necarregar o DOCUMENTO
    /// </summary>
    public class DocumentSelecionadoEvent : CompositePresentationEvent<DocumentSelecionadoArgs> { }

    /// <summary>
    /// Evento disparado para carregar DADOS DO AGRUPADOR NA VIEW AGRUPADOR
    /// </summary>
    public class AgrupadorSelecionadoEvent : CompositePresentationEvent<AgrupadorSelecionadoArgs> { }

    /// <summary>
    /// Evento disparado para CLOSE DOCUMENT - NEW
    /// </summary>
    public class FecharDocNewEvent : CompositePresentationEvent<DocumentSelecionadoArgs> { }

    public class RefreshGridEvent : CompositePresentationEvent<RefreshGridEventArgs> { }

    public class UsuarioEvent : CompositePresentationEvent<UsuarioEventArgs> { }

    public class EditarDocEvent : CompositePresentationEvent<EditarDocEventArgs> { }

    public class ConsultarDocEvent : CompositePresentationEvent<ConsultarDocArgs> { }

    public class FinalizarDocEvent : CompositePresentationEvent<FinalizarDocArgs> { }

    public class TramiteEvent : CompositePresentationEvent<TramiteEventArgs> { }

    public class HistoricoLogEvent : CompositePresentationEvent<HistoricoLogEventArgs> { }

    public class ConsultaLogEvent : CompositePresentationEvent<ConsultaLogEventArgs> { }

    /// <summary>
    /// The Select and Selected pairs are separate event types, so a subscriber to one never
    /// receives messages published on the other.
    /// </summary>
    public class ProdutoTipoDocumentoSelectEvent : CompositePresentationEvent<ProdutoTipoDocumentoEventArgs> { }

    /// <summary>
    /// The Old variants carry the same payload as the current ones but are distinct channels.
    /// </summary>
    public class ProdutoTipoDocumentoOldSelectEvent : CompositePresentationEvent<ProdutoTipoDocumentoEventArgs> { }

    public class MetadadosDocumentoSelectEvent : CompositePresentationEvent<MetadadosDocumentoEventArgs> { }

    /// <summary>
    /// The close notification carries only image data, not the metadata payload used to open the
    /// view.
    /// </summary>
    public class MetadadosDocumentoCloseEvent : CompositePresentationEvent<ImagemEventArgs> { }

    #endregion

    #region Message to ProtocoloTelaScan - From Documents
    /// <summary>
    /// Evento disparado para selecionar um tipo de documento na view PROTOCOLO TELA SCAN - NEW
    /// </summary>
    public class ProdutoTipoDocumentoSelectedEvent : CompositePresentationEvent<ProdutoTipoDocumentoEventArgs> { }

    /// <summary>
    /// Evento disparado para selecionar um tipo de documento na view PROTOCOLO TELA SCAN - BEFORE
    /// </summary>
    public class ProdutoTipoDocumentoOldSelectedEvent : CompositePresentationEvent<ProdutoTipoDocumentoEventArgs> { }



    #endregion

    #region Message to Catalogos
    /// <summary>
    /// Reuses the document payload; the user being edited travels in its Document property.
    /// </summary>
    public class EditarUsuario : CompositePresentationEvent<DocumentEventArgs> { }
    #endregion

    #region Message for Malote

    /// <summary>
    /// Payload identifies the pouch item and whether the screen opens for editing.
    /// </summary>
    public class MaloteItemEvent : CompositePresentationEvent<MaloteItemEventArgs> { }

    #endregion

    #region Message for Lacre

    /// <summary>
    /// Payload identifies the seal item and whether the screen opens for editing.
    /// </summary>
    public class LacreItemEvent : CompositePresentationEvent<LacreItemEventArgs> { }

    #endregion

    /// <summary>
    /// Carries a title and message for a user-facing notification.
    /// </summary>
    public class NotificacaoEvent : CompositePresentationEvent<NotificaoEventArgs> { }


    #region CloseEvent

    public class MaloteItemCloseEvent : CompositePresentationEvent<MaloteItemCloseEventArgs> { }

    public class LacreItemCloseEvent : CompositePresentationEvent<LacreItemCloseEventArgs> { }

    public class DocumentoCloseEvent : CompositePresentationEvent<DocumentoCloseEventArgs> { }

    public class ConsultaDocCloseEvent : CompositePresentationEvent<ConsultaDocCloseEventArgs> { }

    #endregion

    #region ProtocoloView Events

    public class ProtocoloViewCloseEvent : CompositePresentationEvent<ProtocoloViewCloseEvent> { }
    public class ProtocoloViewRotateEvent : CompositePresentationEvent<ProtocoloViewRotateEvent> { }
    public class ProtocoloViewCropEvent : CompositePresentationEvent<ProtocoloViewCropEvent> { }

    #endregion

    /// <summary>
    /// Carries the text and position for a balloon hint.
    /// </summary>
    public class BallonEvent : CompositePresentationEvent<BallonEventArgs> { }

    public class ConversaEvent : CompositePresentationEvent<ConversaEventArgs> { }

    public class DivergenciaEvent : CompositePresentationEvent<DivergenciaEventArgs> { }

    public class DivergenciaCloseEvent : CompositePresentationEvent<DivergenciaCloseEventArgs> { }

    public class AgrupadorEvent : CompositePresentationEvent<AgrupadorEventArgs> { }

    public class AcompanhamentoTramiteCloseEvent : CompositePresentationEvent<AcompanhamentoTramiteCloseEventArgs> { }
}
