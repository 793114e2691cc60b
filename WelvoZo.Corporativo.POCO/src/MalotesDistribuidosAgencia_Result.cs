/*
 * Carries one result row, a DATA text and a nullable QTD_MALOTES count, serialized as a data
 * contract.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class MalotesDistribuidosAgencia_Result
    {
        [DataMember]
        public string DATA { get; set; }

        [DataMember]
        public Nullable<int> QTD_MALOTES { get; set; }
    }
}
