namespace WelvoZo.Corporativo.ServiceClient.LogTipificadorService {
    
    
    /// <summary>
    /// Métodos de Log Tipificação
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="LogTipificadorService.ILogTipificadorService")]
    public interface ILogTipificadorService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILogTipificadorService/CloseLogTipificador", ReplyAction="http://tempuri.org/ILogTipificadorService/CloseLogTipificadorResponse")]
        void CloseLogTipificador(long coLogTipificador);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILogTipificadorService/OpenLogTipificador", ReplyAction="http://tempuri.org/ILogTipificadorService/OpenLogTipificadorResponse")]
        long OpenLogTipificador(long coDocumento, decimal coUsuario);
    }
}
