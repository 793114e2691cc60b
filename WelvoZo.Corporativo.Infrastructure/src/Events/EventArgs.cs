/*
 * Payload classes that screens pass to one another when they open or close tabs, select or edit
 * documents and images, or open transfer, pouch and seal dialogs. Each class derives from
 * ProtocoloEventArgs, directly or through ImagemEventArgs, so each carries a GUID. The classes
 * hold data only; apart from the CodImagens getter, which creates its list when it is first read,
 * none has logic. Most fields are typed as object, so a receiver must cast them back to the type
 * the sender put in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Infrastructure.Events
{
    #region Protocolo
    /// <summary>
    /// Base payload: every message carries a GUID so receivers can tell which screen instance it
    /// belongs to.
    /// </summary>
    public class ProtocoloEventArgs : EventArgs
    {
        /// <summary>
        /// The class does not generate this value; it stays at its default until a sender assigns
        /// one.
        /// </summary>
        public Guid GUID { get; set; }
    }
    #endregion

    #region ADD/MODIFY/CLOSE TAB

    /// <summary>
    /// Describes the tab to open, change or close, plus the view and the objects handed to it.
    /// </summary>
    public class TabEventArgs : ProtocoloEventArgs
    {
        /// <summary>
        /// A view can be named three ways: by ViewName, by ViewType or by ViewNameType. The class
        /// does not check that they agree.
        /// </summary>
        public string ViewName { get; set; }
        public string Header { get; set; }
        public string ToolTip { get; set; }
        public object Model { get; set; }
        public Type ViewType { get; set; }
        public string ViewNameType { get; set; }
        /// <summary>
        /// These codes are object-typed. A boxed value can only be unboxed to its own type, so a
        /// long stored here cannot be unboxed directly as an int.
        /// </summary>
        public object CoDocumento { get; set; }
        public object CoProTipoDoc { get; set; }
        public object CoProduto { get; set; }
        public object LogTipificador { get; set; }
        public object TransferObject { get; set; }
        /// <summary>
        /// Holds several named objects when a single TransferObject is not enough.
        /// </summary>
        public IDictionary<string, object> TransferObjects { get; set; }
        /// <summary>
        /// The inherited GUID under the name the shell reads when it opens the tab.
        /// </summary>
        public System.Guid Guid { get { return GUID; } set { GUID = value; } }
    }


    /// <summary>
    /// Carries the created view and view model back once a tab is in place.
    /// </summary>
    public class TabAddedEventArgs : ProtocoloEventArgs
    {
        /// <summary>
        /// These are strongly typed, unlike most fields here, so a receiver needs no cast.
        /// </summary>
        public UserControl View { get; set; }
        public CLTabbedViewModelBase ViewModel { get; set; }
    }

    /// <summary>
    /// This has the same shape as TabAddedEventArgs but is a separate type, so a subscriber can
    /// tell a closing from an opening by the type alone.
    /// </summary>
    public class TabClosedEventArgs : ProtocoloEventArgs
    {
        public UserControl View { get; set; }
        public CLTabbedViewModelBase ViewModel { get; set; }
    }



    public class ImagemEventArgs : ProtocoloEventArgs
    {
        public Object Imagens { get; set; }
        public bool ImagenPendente { get; set; }
    }

    /// <summary>
    /// Only the GUID is carried; the type of the message is the signal.
    /// </summary>
    public class RefreshGridEventArgs : ProtocoloEventArgs { }


    public class DocumentEventArgs : ProtocoloEventArgs
    {
        public Object Document { get; set; }
    }

    public class DocumentSelecionadoArgs : ProtocoloEventArgs
    {
        public Object Document { get; set; }
        public Object Imagens { get; set; }
        public Object ImagensCropadas { get; set; }
        public bool ImagenPendente { get; set; }
        /// <summary>
        /// ConsultaDoc, like ImagenPendente, defaults to false when the sender leaves it unset.
        /// </summary>
        public bool ConsultaDoc { get; set; }
        /// <summary>
        /// Nullable, so "not specified" can be told apart from an explicit true or false.
        /// </summary>
        public bool? RemoveImage { get; set; }
    }


    public class EditarDocEventArgs : ProtocoloEventArgs
    {
        public Object CoSeqDocumento { get; set; }
        public Object ImagemRejeitada { get; set; }
        public bool IsAceite { get; set; }
        public object CoTramite { get; set; }
        /// <summary>
        /// FromConsultaDocumento and FromConferencia are independent flags, and nothing here stops
        /// both from being true.
        /// </summary>
        public bool FromConsultaDocumento { get; set; }
        public bool FromConferencia { get; set; }
    }


    public class ConsultarDocArgs : ProtocoloEventArgs
    {
        public Object Produto { get; set; }
        public Object CodigoTipoDoc { get; set; }
        public Object TravarDocs { get; set; }
        public Object Frase { get; set; }
        public Object Width { get; set; }
        public Object Height { get; set; }
    }


    /// <summary>
    /// This repeats the fields of ConsultarDocArgs and adds Document, Imagens and ImagenPendente,
    /// but it does not derive from ConsultarDocArgs, so neither type can be used in place of the
    /// other.
    /// </summary>
    public class FinalizarDocArgs : ProtocoloEventArgs
    {
        public Object Document { get; set; }
        public Object Imagens { get; set; }
        public bool ImagenPendente { get; set; }
        public Object Produto { get; set; }
        public Object CodigoTipoDoc { get; set; }
        public Object TravarDocs { get; set; }
        public Object Frase { get; set; }
        public Object Width { get; set; }
        public Object Height { get; set; }
    }


    public class TramiteEventArgs : ProtocoloEventArgs
    {
        public object NuItemTramitado { get; set; }
        public object CoTipoItemTramite { get; set; }
        public object CoTramite { get; set; }
    }


    /// <summary>
    /// This has the same shape as ConsultaLogEventArgs; the two are kept apart only by type.
    /// </summary>
    public class HistoricoLogEventArgs : ProtocoloEventArgs
    {
        public Object CoDocumento { get; set; }
    }

    public class ConsultaLogEventArgs : ProtocoloEventArgs
    {
        public Object CoDocumento { get; set; }
    }

    public class ProdutoTipoDocumentoEventArgs : ProtocoloEventArgs
    {
        List<long> _codImagens;

        public bool IsItem { get; set; }
        public POCO.TB_PRODUTO Produto { get; set; }
        public POCO.RL_PRODUTO_TIPODOCUMENTO ProdutoTipoDocumento { get; set; }
        /// <summary>
        /// This is a delegate, so the payload carries code to run against each
        /// product/document-type link as well as data.
        /// </summary>
        public Func<POCO.RL_PRODUTO_TIPODOCUMENTO, bool> Filter { get; set; }
        public POCO.TA_CATEG_DOC Categoria { get; set; }
        public bool ShowViews { get; set; }
        public Object coDocumento { get; set; }
        /// <summary>
        /// The getter never returns null. A list is created on first read, even after null has been
        /// assigned.
        /// </summary>
        public List<long> CodImagens
        {
            get
            {
                if (_codImagens == null)
                {
                    // The new list is stored, so items added through the getter are still there on
                    // the next read.
                    _codImagens = new List<long>();
                }
                return _codImagens;
            }
            set
            {
                _codImagens = value;
            }
        }

        /// <summary>
        /// This is object-typed here but a long in MetadadosDocumentoEventArgs, so the two cannot
        /// be copied into each other without a conversion.
        /// </summary>
        public Object coSeqLogTipificador { get; set; }
    }

    /// <summary>
    /// Deriving from ImagemEventArgs gives this class Imagens and ImagenPendente too.
    /// </summary>
    public class MetadadosDocumentoEventArgs : ImagemEventArgs
    {
        /// <summary>
        /// Starts with a new instance, so readers get a non-null object unless null is assigned.
        /// </summary>
        POCO.RL_PRODUTO_TIPODOCUMENTO rlprodutotipodocumento = new POCO.RL_PRODUTO_TIPODOCUMENTO();
        /// <summary>
        /// A long defaults to 0, so an unset value reads as 0 rather than null.
        /// </summary>
        long coseqlogtipificador;

        public bool ShowViews { get; set; }
        /// <summary>
        /// This has no initializer, so it is null until a sender assigns a collection.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<string> IdImagem { get; set; }
        /// <summary>
        /// The document code is an int here, while the other payloads hold it as object.
        /// </summary>
        public int CodDocumento { get; set; }
        public POCO.RL_PRODUTO_TIPODOCUMENTO RlProdutoTipoDocumento
        {
            get { return this.rlprodutotipodocumento; }
            set { this.rlprodutotipodocumento = value; }
        }
        public long coSeqLogTipificador
        {
            get
            {
                return this.coseqlogtipificador;
            }
            set
            {
                this.coseqlogtipificador = value;
            }
        }
    }


    public class UsuarioEventArgs : ProtocoloEventArgs
    {
        public Object CoSeqUsuario { get; set; }
        public Object Usuario { get; set; }
    }

    public class MaloteItemEventArgs : ProtocoloEventArgs
    {
        public Object CO_MALOTE { get; set; }
        /// <summary>
        /// IsEdit is object-typed, so a receiver that reads it as a bool must unbox it; when it was
        /// never set, the value is null.
        /// </summary>
        public Object IsEdit { get; set; }
        public Object CoTramite { get; set; }
    }

    public class LacreItemEventArgs : ProtocoloEventArgs
    {
        public Object CoLacre { get; set; }
        public Object IsEdit { get; set; }
        public Object CoTramite { get; set; }
    }

    public class NotificaoEventArgs : ProtocoloEventArgs
    {
        public string Titulo { get; set; }
        public string Mensagem { get; set; }
    }

    public class ConversaEventArgs : ProtocoloEventArgs
    {
        public Object CoTramite { get; set; }
        public Object IsMalote { get; set; }
        public Object ReadOnly { get; set; }
    }

    public class DivergenciaEventArgs : ProtocoloEventArgs
    {
        /// <summary>
        /// Only the transfer code is sent; the receiver loads the rest itself.
        /// </summary>
        public Object CoTramite { get; set; }
    }

    /// <summary>
    /// The close payloads pair OperacaoRealizada with the code of the item the dialog handled.
    /// </summary>
    public class DivergenciaCloseEventArgs : ProtocoloEventArgs
    {
        public Object OperacaoRealizada { get; set; }
        public Object CoTramite { get; set; }
    }

    public class AcompanhamentoTramiteCloseEventArgs : ProtocoloEventArgs
    {
        public Object OperacaoRealizada { get; set; }
        public Object CoTramite { get; set; }
    }

    public class AgrupadorEventArgs : ProtocoloEventArgs
    {
        public Object CoGrupo { get; set; }
        public Object CoGrupoPai { get; set; }
        public Object Agrupador { get; set; }
    }

    public class AgrupadorSelecionadoArgs : ProtocoloEventArgs
    {
        public Object Agrupador { get; set; }
    }

    public class BallonEventArgs : ProtocoloEventArgs
    {
        public Object Frase { get; set; }
        public Object Point { get; set; }
    }

    public class DocumentoPacoteEventArgs : ProtocoloEventArgs
    {
        public Object coDocumento { get; set; }
        public Object coPacote { get; set; }
    }

    public class MaloteItemCloseEventArgs : ProtocoloEventArgs
    {
        public Object OperacaoRealizada { get; set; }
        /// <summary>
        /// The code is named CoTramiteMalote here and CoTramiteLacre in the seal payload, not
        /// CoTramite.
        /// </summary>
        public Object CoTramiteMalote { get; set; }
    }

    public class LacreItemCloseEventArgs : ProtocoloEventArgs
    {
        public Object OperacaoRealizada { get; set; }
        public Object CoTramiteLacre { get; set; }
    }

    public class DocumentoCloseEventArgs : ProtocoloEventArgs
    {
        public Object OperacaoRealizada { get; set; }
        public Object CoTramite { get; set; }
    }

    /// <summary>
    /// This carries nothing beyond the GUID; the type alone tells that the document query closed.
    /// </summary>
    public class ConsultaDocCloseEventArgs : ProtocoloEventArgs
    {
    }

    public class RelatorioEventArgs : ProtocoloEventArgs
    {
        public string NomeRelatorio { get; set; }


    }

    public class RotateEventArgs : ProtocoloEventArgs
    {
        /// <summary>
        /// The image id is a long here but object in CropEventArgs.
        /// </summary>
        public long IdImagem { get; set; }
        /// <summary>
        /// Stored as a byte, so the angle value is limited to 0 through 255.
        /// </summary>
        public byte ST_ANGULO { get; set; }
        /// <summary>
        /// LstRotates is object-typed, so the shape of its contents is fixed only by the sender.
        /// </summary>
        public object LstRotates { get; set; }
    }

    /// <summary>
    /// Carries the selection rectangle together with the original and displayed sizes, so the crop
    /// can be scaled back to the source image.
    /// </summary>
    public class CropEventArgs : ProtocoloEventArgs
    {

        public Object Rectangule { get; set; }

        /// <summary>
        /// The original sizes are doubles, but WidthActual and HeightActual are object-typed and
        /// have to be converted before any arithmetic.
        /// </summary>
        public Double WidthOriginal { get; set; }

        public Double HeightOriginal { get; set; }

        public Double WidthImagemOriginal { get; set; }

        public Double HeightImagemOriginal { get; set; }

        public Object WidthActual { get; set; }

        public Object HeightActual { get; set; }

        public Object ImagemPendente { get; set; }

        public Object IdImagem { get; set; }

        /// <summary>
        /// LstCortes, like LstRotates, is object-typed.
        /// </summary>
        public Object LstCortes { get; set; }
    }

    /// <summary>
    /// LstIdsImages has no initializer, so unlike CodImagens it is null until set.
    /// </summary>
    public class RemoveImageEventArgs : ProtocoloEventArgs
    {
        /// <summary>
        /// Lists the ids of the images to remove in one message.
        /// </summary>
        public List<long> LstIdsImages { get; set; }
    }
    #endregion

}
