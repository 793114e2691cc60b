namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes;
    
    /// <summary>
    /// Define os tipos de unidades.
    /// </summary>
    public enum TipoUnidade
    {
        /// <summary>
        /// Tipo Presidência.
        /// </summary>  
        [StringValue("Presidência")]
        PRESIDENCIA = 1,

        /// <summary>
        /// Tipo Diretoria.
        /// </summary>  
        [StringValue("Diretoria")]
        DIRETORIA = 2,

        /// <summary>
        /// Tipo Gerência de Regional.
        /// </summary>
        [StringValue("Gerência")]
        GERENCIA = 3,

        /// <summary>
        /// Tipo Setor.
        /// </summary>  
        [StringValue("Setor")]
        SETOR = 4,

        /// <summary>
        /// Tipo Matriz.
        /// </summary>  
        [StringValue("Matriz")]
        MATRIZ = 5,

        /// <summary>
        /// Tipo Filial.
        /// </summary>  
        [StringValue("Filial")]
        FILIAL = 6,

        /// <summary>
        /// Tipo Superintendência Regional.
        /// </summary>  
        [StringValue("Superintendência Regional")]
        SUPERINTENDENCIA_REGIONAL = 7,

        /// <summary>
        /// Tipo Agência.
        /// </summary>  
        [StringValue("Agência")]
        AGENCIA = 8,

        /// <summary>
        /// Tipo Secretaria Geral.
        /// </summary>  
        [StringValue("Secretaria Geral")]
        SECRETARIA_GERAL = 9,

        /// <summary>
        /// Tipo Gerência de Secretaria Geral.
        /// </summary>  
        [StringValue("Superintendência")]
        SUPERINTENDENCIA = 10,

        /// <summary>
        /// Tipo Escritório.
        /// </summary>  
        [StringValue("Escritorio de Advocacia")]
        ESCRITORIO = 11,

        /// <summary>
        /// Tipo Logistica.
        /// </summary>
        [StringValue("Logística")]
        LOGISTICA = 12,

        /// <summary>
        /// Tipo Corretora.
        /// </summary>
        [StringValue("Corretora")]
        CORRETORA = 13,

        /// <summary>
        /// Tipo Reguladora.
        /// </summary>
        [StringValue("Reguladora")]
        REGULADORA = 14,

        /// <summary>
        /// Tipo Unidade Complementar.
        /// </summary>
        [StringValue("Unidade Complementar")]
        UNIDADE_COMPLEMENTAR = 15,

        /// <summary>
        /// Tipo Unidade Administrativa.
        /// </summary>
        [StringValue("Unidade Administrativa")]
        UNIDADE_ADMINISTRATIVA = 16,

        /// <summary>
        /// Tipo Centro de Custo.
        /// </summary>
        [StringValue("Centro de Custo")]
        CENTRO_CUSTO = 17,

        /// <summary>
        /// Tipo Central.
        /// </summary>
        [StringValue("Central")]
        CENTRAL = 18,

        /// <summary>
        /// Unit types whose registered name is shown (DS_NOME_FINAL): the codes 8, 7 and 16 that
        /// TB_UNIDADE tests.
        /// </summary>
        Garagem = 8,
        Central = 7,
        Deposito = 16,

        // Courier unit types of the dispatch screen (008 DespachoMalote). Their stored codes
        // are not in the program: the next free values are assumed.
        [StringValue("Convênio JAD")]
        CONVENIO_JAD = 19,
        [StringValue("Filial Transportadora")]
        FILIAL_TRANSPORTADORA = 20
    }
}
