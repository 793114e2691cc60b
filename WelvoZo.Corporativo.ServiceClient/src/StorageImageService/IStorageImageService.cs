namespace WelvoZo.Corporativo.ServiceClient.StorageImageService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="StorageImageService.IStorageImageService")]
    public interface IStorageImageService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/LoadImage", ReplyAction="http://tempuri.org/IStorageImageService/LoadImageResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Mandatory)]
        bool LoadImage(WelvoZo.ProverImagem.Model.TB_IMAGEM imagem, byte[] image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/LoadImageEx", ReplyAction="http://tempuri.org/IStorageImageService/LoadImageExResponse")]
        [System.ServiceModel.TransactionFlowAttribute(System.ServiceModel.TransactionFlowOption.Mandatory)]
        string LoadImageEx(WelvoZo.ProverImagem.Model.TB_IMAGEM imagem, byte[] image);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/SendFileToAzure", ReplyAction="http://tempuri.org/IStorageImageService/SendFileToAzureResponse")]
        void SendFileToAzure(byte[] arquivo, string filePath, System.Nullable<int> codigoArquivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/DownloadFileFromAzure", ReplyAction="http://tempuri.org/IStorageImageService/DownloadFileFromAzureResponse")]
        byte[] DownloadFileFromAzure(string filePath, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/RenameFileToAzure", ReplyAction="http://tempuri.org/IStorageImageService/RenameFileToAzureResponse")]
        void RenameFileToAzure(string oldName, string newName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStorageImageService/BaixarArquivoAnexo", ReplyAction="http://tempuri.org/IStorageImageService/BaixarArquivoAnexoResponse")]
        byte[] BaixarArquivoAnexo(string filePath, bool repositorioTemporario, System.Nullable<System.Guid> idHcp, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta);
    }
}
