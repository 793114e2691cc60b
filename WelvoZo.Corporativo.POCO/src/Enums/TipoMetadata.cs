namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Define os tipos de metadata.
    /// </summary>
    public enum TipoMetadata
   {

        /// <summary>
        /// Tipo Lógico.
        /// </summary>
        [StringValue("Lógico")]
        LOGICO = 0,
        
        /// <summary>
        /// Tipo Numerico.
        /// </summary>
        [StringValue("Numero")]
        NUMERO = 1,        
        
        /// <summary>
        /// Tipo Moeda.
        /// </summary>
        [StringValue("Moeda")]
        MOEDA = 2,       
        
        /// <summary>
        /// Tipo Texto Fixo.
        /// </summary>
        [StringValue("Texto fixo")]
        TEXTOFIXO = 3,        
        
        /// <summary>
        /// Tipo Texto Variavel.
        /// </summary>
        [StringValue("Texto variável")]
        TEXTOVARIAVEL = 4,       
        
        /// <summary>
        /// Tipo Corpo Texto.
        /// </summary>
        [StringValue("Texto longo")]
        TEXTOLONGO = 5,        
        
        /// <summary>
        /// Tipo Data.
        /// </summary>
        [StringValue("Data")]
        DATA = 6,        
        
        /// <summary>
        /// Tipo Dominio.
        /// </summary>
        [StringValue("Domínio")]
        DOMINIO = 7,
        // Other spellings the document integrations use for the same kinds (009 Integration).
        [StringValue("Numero")] Numero = NUMERO,
        [StringValue("Numero")] Numerico = NUMERO,
        [StringValue("Numero")] NumeroInteiro = NUMERO,
        [StringValue("Moeda")] Moeda = MOEDA,
        [StringValue("Moeda")] Decimal = MOEDA,
        [StringValue("Moeda")] ValorDecimal = MOEDA,
        [StringValue("Moeda")] Porcentagem = MOEDA,
        [StringValue("Data")] Data = DATA,
        [StringValue("Texto fixo")] Alfabetico = TEXTOFIXO,
        [StringValue("Texto variável")] Texto = TEXTOVARIAVEL,
        [StringValue("Texto variável")] Alfanumerico = TEXTOVARIAVEL,
        [StringValue("Texto longo")] Geospacial = TEXTOLONGO
    }
}
