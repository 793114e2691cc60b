/*
 * Describes one loan item by several numeric codes, a user, a type string and an event; the codes
 * mix int? and long?, so their ranges differ.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    [KnownType(typeof(EmprestimoItemEvento))]
    [KnownType(typeof(Usuario))]
    public class EmprestimoItem
    {
        [DataMember]
        public int? Codigo { get; set; }
        //Código do Empréstimo
        [DataMember]
        public int? CodigoEmprestimo { get; set; }
        [DataMember]
        public int? CodigoAtendimento { get; set; }
        [DataMember]
        public long? CodigoDocumento { get; set; }
        [DataMember]
        public long? CodigoSisdoc { get; set; }
        [DataMember]
        public long? CodigoGrupo { get; set; }
        [DataMember]
        public Usuario Usuario { get; set; }
        [DataMember]
        public string Tipo { get; set; }
        /// <summary>
        /// Stored on its own: nothing in this class keeps this int? in step with Evento.Codigo,
        /// which is a long?.
        /// </summary>
        [DataMember]
        public int? CodigoUltimoEvento { get; set; }
        [DataMember]
        public EmprestimoItemEvento Evento { get; set; }
        
    }
}
