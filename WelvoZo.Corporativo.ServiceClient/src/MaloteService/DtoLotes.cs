namespace WelvoZo.Corporativo.ServiceClient.MaloteService {
    
    /// <summary>
    /// Lot of a pouch, as GetLotePorMalote returns it. Nothing in the client reads its fields, so
    /// none is declared; the type only has to exist for the contract and its known types.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DtoLotes")]
    public partial class DtoLotes {
    }
}
