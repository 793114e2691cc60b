namespace WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocumentoPDF", Namespace="http://schemas.datacontract.org/2004/07/DistribuirImageService.Entidades")]
    [System.SerializableAttribute()]
    public partial class DocumentoPDF : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PDFTamanhoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.ObjectModel.ObservableCollection<int> PDFTransactionIdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PDFTamanho {
            get {
                return this.PDFTamanhoField;
            }
            set {
                if ((this.PDFTamanhoField.Equals(value) != true)) {
                    this.PDFTamanhoField = value;
                    this.RaisePropertyChanged("PDFTamanho");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<int> PDFTransactionId {
            get {
                return this.PDFTransactionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.PDFTransactionIdField, value) != true)) {
                    this.PDFTransactionIdField = value;
                    this.RaisePropertyChanged("PDFTransactionId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}


namespace WelvoZo.Corporativo.ServiceClient.DistribuidorImageServiceNetTcp {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="DistribuidorImageServiceNetTcp.IDistribuirImageService")]
    public interface IDistribuirImageService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/Filter", ReplyAction="http://tempuri.org/IDistribuirImageService/FilterResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> Filter([System.ServiceModel.MessageParameterAttribute(Name="filter")] WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter1);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/Filter", ReplyAction="http://tempuri.org/IDistribuirImageService/FilterResponse")]
        System.IAsyncResult BeginFilter(WelvoZo.ProverImagem.Model.Pesquisa.Imagem filter, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM> EndFilter(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImage", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageResponse")]
        byte[] RequestImage(out string nomeDocumento, long coDocumento, int index, string extensaoEsperada);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImage", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageResponse")]
        System.IAsyncResult BeginRequestImage(long coDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImage(out string nomeDocumento, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImageLegado", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageLegadoResponse")]
        byte[] RequestImageLegado(out string nomeDocumento, string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImageLegado", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageLegadoResponse")]
        System.IAsyncResult BeginRequestImageLegado(string nuDocumento, System.Guid gdTipoDocumento, int index, string extensaoEsperada, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImageLegado(out string nomeDocumento, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImageThumbnail", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageThumbnailResponse")]
        byte[] RequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImageThumbnail", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageThumbnailResponse")]
        System.IAsyncResult BeginRequestImageThumbnail(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImageThumbnail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndUserResponse")]
        byte[] RequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndUserResponse")]
        System.IAsyncResult BeginRequestImageByIdAndUser(long coImage, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImageByIdAndUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndDocumentUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndDocumentUserResponse")]
        byte[] RequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndDocumentUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageByIdAndDocumentUserResponse")]
        System.IAsyncResult BeginRequestImageByIdAndDocumentUser(long coImage, long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImageByIdAndDocumentUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocWithUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocWithUserResponse")]
        DocumentoPDF RequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocWithUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocWithUserResponse")]
        System.IAsyncResult BeginRequestImagesAsPDFByDocWithUser(long coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        DocumentoPDF EndRequestImagesAsPDFByDocWithUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocPai", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocPaiResponse")]
        DocumentoPDF RequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocPai", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByDocPaiResponse")]
        System.IAsyncResult BeginRequestImagesAsPDFByDocPai(long coDocumentoPai, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        DocumentoPDF EndRequestImagesAsPDFByDocPai(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByListDocWithUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByListDocWithUserResponse")]
        DocumentoPDF RequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByListDocWithUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFByListDocWithUserResponse")]
        System.IAsyncResult BeginRequestImagesAsPDFByListDocWithUser(System.Collections.ObjectModel.ObservableCollection<long> coDocumento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        DocumentoPDF EndRequestImagesAsPDFByListDocWithUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImageAsPdfByFiles", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageAsPdfByFilesResponse")]
        byte[] RequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImageAsPdfByFiles", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImageAsPdfByFilesResponse")]
        System.IAsyncResult BeginRequestImageAsPdfByFiles(System.Collections.ObjectModel.ObservableCollection<string> imagens, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImageAsPdfByFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDF", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFResponse")]
        byte[] RequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDF", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFResponse")]
        System.IAsyncResult BeginRequestImagesAsPDF(System.Collections.ObjectModel.ObservableCollection<long> coImages, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImagesAsPDF(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFWithDocumentAndUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFWithDocumentAndUserResponse")]
        byte[] RequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFWithDocumentAndUser", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFWithDocumentAndUserResponse")]
        System.IAsyncResult BeginRequestImagesAsPDFWithDocumentAndUser(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO> imageDoctos, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImagesAsPDFWithDocumentAndUser(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/GetQtdeImages", ReplyAction="http://tempuri.org/IDistribuirImageService/GetQtdeImagesResponse")]
        int GetQtdeImages(long coDocumento);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/GetQtdeImages", ReplyAction="http://tempuri.org/IDistribuirImageService/GetQtdeImagesResponse")]
        System.IAsyncResult BeginGetQtdeImages(long coDocumento, System.AsyncCallback callback, object asyncState);
        
        int EndGetQtdeImages(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/GetQtdeImagesAgrupador", ReplyAction="http://tempuri.org/IDistribuirImageService/GetQtdeImagesAgrupadorResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentoPDF))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Pesquisa.Imagem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Enums.StatusTipificador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Malote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoAutenticacao))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_ARMAZENAMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMAGEM_ARMAZENAMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_CONSULTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_LOG_ACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_LOG_TIPIFICADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_IMAGEM_BUDA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMG_REJEITADA_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMG_REJEITADA_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_IMAGEM_BUDA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TIPO_REJEICAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.VW_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_EXCLUSAO_IMAGEM_HCP))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_CONSULTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_EXCLUSAO_IMAGEM_HCP>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO))]
        int GetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/GetQtdeImagesAgrupador", ReplyAction="http://tempuri.org/IDistribuirImageService/GetQtdeImagesAgrupadorResponse")]
        System.IAsyncResult BeginGetQtdeImagesAgrupador(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador agrupador, System.AsyncCallback callback, object asyncState);
        
        int EndGetQtdeImagesAgrupador(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/ListarImagem", ReplyAction="http://tempuri.org/IDistribuirImageService/ListarImagemResponse")]
        System.Collections.ObjectModel.ObservableCollection<long> ListarImagem(long coDocumento, System.Nullable<byte> statusTipificador);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/ListarImagem", ReplyAction="http://tempuri.org/IDistribuirImageService/ListarImagemResponse")]
        System.IAsyncResult BeginListarImagem(long coDocumento, System.Nullable<byte> statusTipificador, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<long> EndListarImagem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFFullTextExact", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFFullTextExactResponse")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DocumentoPDF))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Pesquisa.Imagem))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.Enums.StatusTipificador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Tramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Malote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoAutenticacao))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_ARMAZENAMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMAGEM_ARMAZENAMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_CONSULTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_IMAGEM_CORTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_LOG_ACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_IMAGEM_LOG>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TA_LOG_TIPIFICADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMAGEM_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_IMAGEM_BUDA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_IMAGEM_REJEITADA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.RL_IMG_REJEITADA_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.RL_IMG_REJEITADA_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_IMAGEM_BUDA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TIPO_REJEICAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.VW_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.TB_LOG_EXCLUSAO_IMAGEM_HCP))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_CONSULTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.TB_LOG_EXCLUSAO_IMAGEM_HCP>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO))]
        byte[] RequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFFullTextExact", ReplyAction="http://tempuri.org/IDistribuirImageService/RequestImagesAsPDFFullTextExactResponse")]
        System.IAsyncResult BeginRequestImagesAsPDFFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta, System.AsyncCallback callback, object asyncState);
        
        byte[] EndRequestImagesAsPDFFullTextExact(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/PesquisaJuridico", ReplyAction="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> PesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/PesquisaJuridico", ReplyAction="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoResponse")]
        System.IAsyncResult BeginPesquisaJuridico(string query, System.Nullable<int> coImagem, int nuDocumento, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_SEARCHS> EndPesquisaJuridico(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoGetPageInfo", ReplyAction="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoGetPageInfoResponse")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> PesquisaJuridicoGetPageInfo(int nuDocumento);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoGetPageInfo", ReplyAction="http://tempuri.org/IDistribuirImageService/PesquisaJuridicoGetPageInfoResponse")]
        System.IAsyncResult BeginPesquisaJuridicoGetPageInfo(int nuDocumento, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.ProverImagem.Model.SP_JURIDICO_GET_PAGEINFO> EndPesquisaJuridicoGetPageInfo(System.IAsyncResult result);
    }
}
