namespace WelvoZo.Corporativo.ServiceClient.SinistroService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SinistroService.ISinistroResidencialService")]
    public interface ISinistroResidencialService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetSinistroByCPF", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetSinistroByCPFResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.SinistroSIAC[] GetSinistroByCPF(decimal cpf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetDadosSinistroByApolice", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetDadosSinistroByApoliceResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.SinistroDados[] GetDadosSinistroByApolice(long apolice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetDadosSinistroBySinistro", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetDadosSinistroBySinistroResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.SinistroDados[] GetDadosSinistroBySinistro(long sinistro);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISinistroResidencialService/GetDadosSinistroByBilhete", ReplyAction = "http://tempuri.org/ISinistroResidencialService/GetDadosSinistroByBilheteResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.SinistroDados[] GetDadosSinistroByBilhete(int bilhete);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetMovimentoSinistroByProtocolo", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetMovimentoSinistroByProtocoloResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.MovimentoSinistro[] GetMovimentoSinistroByProtocolo(int nuProtocoloSinistro);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetMovimentoSinistroByIRB", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetMovimentoSinistroByIRBResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.MovimentoSinistro[] GetMovimentoSinistroByIRB(int nuSinistroIRB);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISinistroResidencialService/GetPagamentoByApolice", ReplyAction="http://tempuri.org/ISinistroResidencialService/GetPagamentoByApoliceResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.PagamentoSinistro[] GetPagamentoByApolice(long nuApolice);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ISinistroResidencialService/GetDadosSinistroWithClientBySinistro", ReplyAction = "http://tempuri.org/ISinistroResidencialService/GetDadosSinistroWithClientBySinistroResponse")]
        WelvoZo.Corporativo.ServiceClient.SinistroService.SinistroDados[] GetDadosSinistroWithClientBySinistro(long sinistro);
    }
}
