using System;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Parametro de pesquisa do Usuario
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Unidade))]
    [Serializable]
    public class Usuario
    {
        /// <summary>
        /// [CdLogin] Código/Login do Usuário que irá acessar o sistema - Chave Primária
        /// </summary>
        [DataMember]
        public decimal? Codigo { get; set; }

        /// <summary>
        /// [CdUnidade] Código da Unidade - Chave Estrangeira
        /// </summary>
        [DataMember]
        public Pesquisa.Unidade Unidade { get; set; }
     }
}
