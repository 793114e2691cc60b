namespace WelvoZo.Corporativo.ServiceClient.PerformanceService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PerformanceService.IPerformanceService")]
    public interface IPerformanceService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerformanceService/GetStream", ReplyAction="http://tempuri.org/IPerformanceService/GetStreamResponse")]
        byte[] GetStream(int streamSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IPerformanceService/SendStream", ReplyAction="http://tempuri.org/IPerformanceService/SendStreamResponse")]
        bool SendStream(byte[] stream);
    }
}
