using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO.Enums;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// Parametro de pesquisa da Unidade
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(Pesquisa.Empresa))]
    [Serializable]
    public class Unidade
    {
        /// <summary>
        /// [CdUnidade] Código da Unidade - Chave Primária
        /// </summary>
        [DataMember]
        public short? Codigo { get; set; }

        /// <summary>
        /// [NomeRegistro] Registro que é gerado pelo SAPIENS ou pelo Corporativo
        /// <para>SAP: SA030900000236 (2 letras do sistema + 1 letra tipo de unidade + 11 aleatórios + 12)</para>
        /// </summary>
        [DataMember]
        public string NomeRegistro { get; set; }

        /// <summary>
        /// [Sigla] Sigla/Abreviatura da unidade
        /// </summary>
        [DataMember]
        public string NomeUnidade { get; set; }

        /// <summary>
        /// [TpUnidade] Descreve o tipo de Unidade
        /// </summary>
        [DataMember]
        public TipoUnidade? TipoUnidade { get; set; }

        /// <summary>
        /// [StUnidade] Informa que a unidade está (1 = ativada / 0 = desativado) Ativa: (1 ON - 0 OFF)
        /// </summary>
        [DataMember]
        public bool? Ativa { get; set; }

        /// <summary>
        /// [StResponsavel] Informa se a unidade possui estoque na aplicação
        /// <para>1 = Controla o Estoque</para>
        /// <para>0 = Não Controla o Estoque</para>
        /// </summary>
        [DataMember]
        public bool? ControlaEstoque { get; set; }

        /// <summary>
        /// [Empresa] Empresa
        /// </summary>
        [DataMember]
        public Pesquisa.Empresa Empresa { get; set; }

        /// <summary>
        /// Códigos de unidade a serem pesquisados (não possui na base de dados, é apenas um parâmetro de pesquisa)
        /// </summary>
        [DataMember]
        public IEnumerable<int> Codigos { get; set; }
    }
}
