namespace WelvoZo.Corporativo.ServiceClient.StorageImageService {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.ExportAttribute(typeof(WelvoZo.Corporativo.ServiceClient.StorageImageService.IStorageImageService))]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class StorageImageServiceClient : System.ServiceModel.ClientBase<WelvoZo.Corporativo.ServiceClient.StorageImageService.IStorageImageService>, WelvoZo.Corporativo.ServiceClient.StorageImageService.IStorageImageService {
        
        public StorageImageServiceClient() {
        }
        
        public StorageImageServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StorageImageServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StorageImageServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StorageImageServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool LoadImage(WelvoZo.ProverImagem.Model.TB_IMAGEM imagem, byte[] image) {
            return base.Channel.LoadImage(imagem, image);
        }
        
        public string LoadImageEx(WelvoZo.ProverImagem.Model.TB_IMAGEM imagem, byte[] image) {
            return base.Channel.LoadImageEx(imagem, image);
        }
        
        public void SendFileToAzure(byte[] arquivo, string filePath, System.Nullable<int> codigoArquivo) {
            base.Channel.SendFileToAzure(arquivo, filePath, codigoArquivo);
        }
        
        public byte[] DownloadFileFromAzure(string filePath, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.DownloadFileFromAzure(filePath, infoUsuarioConsulta);
        }
        
        public void RenameFileToAzure(string oldName, string newName) {
            base.Channel.RenameFileToAzure(oldName, newName);
        }
        
        public byte[] BaixarArquivoAnexo(string filePath, bool repositorioTemporario, System.Nullable<System.Guid> idHcp, WelvoZo.ProverImagem.Model.Parametro.InformacoesUsuarioConsulta infoUsuarioConsulta) {
            return base.Channel.BaixarArquivoAnexo(filePath, repositorioTemporario, idHcp, infoUsuarioConsulta);
        }
    }
}
