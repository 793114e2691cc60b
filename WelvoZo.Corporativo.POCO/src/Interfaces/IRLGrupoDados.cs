namespace WelvoZo.Corporativo.POCO.Interfaces
{
    using System;
    using WelvoZo.Corporativo.POCO.Enums;

    /// <summary>
    /// Contrato da interface Relacionamento GrupoDados no Voxar.
    /// </summary>
    public interface IRLGrupoDados
   {
        /// <summary>
        /// Gets or sets ChavePrimaria
        /// </summary>
        int ChavePrimaria { get; set; }

        /// <summary>
        /// Gets or sets CO_GRUPO_DADOS
        /// </summary>
        int CO_GRUPO_DADOS { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ST_REPETIR
        /// </summary>
        bool ST_REPETIR { get; set; }

        /// <summary>
        /// Gets or sets DT_CADASTRO
        /// </summary>
        DateTime DT_CADASTRO { get; set; }

        /// <summary>
        /// Gets or sets CO_USUARIO_CADASTRO
        /// </summary>
        decimal CO_USUARIO_CADASTRO { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ST_CONTRATADO
        /// </summary>
        bool ST_CONTRATADO { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ST_OBRIGATORIO
        /// </summary>
        bool ST_OBRIGATORIO { get; set; }

        /// <summary>
        /// Gets or sets TB_GRUPO_DADOS.
        /// </summary>
        TB_GRUPO_DADOS TB_GRUPO_DADOS { get; set; }
    }
}
