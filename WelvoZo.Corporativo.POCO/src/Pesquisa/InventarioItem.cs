/*
 * Records one inventory reading: inventory, group and user codes, the DescricaoEstante,
 * DescricaoModelo and DescricaoPrateleira texts and the reading time; every member is nullable or
 * a string, so any can be left unset.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class InventarioItem
    {
        [DataMember]
        public int? Codigo { get; set; }
        [DataMember]
        public int? CodigoInventario { get; set; }
        [DataMember]
        public int? CodigoGrupo { get; set; }
        [DataMember]
        public int? CodigoUsuario { get; set; }
        [DataMember]
        public string DescricaoEstante { get; set; }
        [DataMember]
        public string DescricaoModelo { get; set; }
        [DataMember]
        public string DescricaoPrateleira { get; set; }
        [DataMember]
        public DateTime? DataLeitura { get; set; }

    }
}
