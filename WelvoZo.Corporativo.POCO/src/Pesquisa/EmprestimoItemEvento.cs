/*
 * Carries an event code, the code of the item it belongs to and a Usuario, as a reference-tracked
 * data contract.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(Usuario))]
    public class EmprestimoItemEvento
    {
        //Código do Empréstimo Item
        [DataMember]
        public long? CodigoEmprestimoItem { get; set; }
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public Usuario Usuario { get; set; }
        
    }
}
