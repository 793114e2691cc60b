namespace WelvoZo.Corporativo.ServiceClient.MailService {
    
    
    /// <summary>
    /// Serviço de envio de mensagens de email
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MailService.IMailService")]
    public interface IMailService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMailService/EnviarEmail", ReplyAction="http://tempuri.org/IMailService/EnviarEmailResponse")]
        void EnviarEmail(WelvoZo.Core.Security.POCO.TB_FILA_EMAIL _Email);
    }
}
