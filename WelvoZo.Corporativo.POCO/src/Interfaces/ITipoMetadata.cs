namespace WelvoZo.Corporativo.POCO.Interfaces
{
    using System.Collections.Generic;
    using WelvoZo.Corporativo.POCO.Enums;

    /// <summary>
    /// Contrato da interface tipo de metadata do voxar.
    /// </summary>
    public interface ITipoMetadata
   {
        /// <summary>
        /// Gets or sets Codigo.
        /// </summary>
        short Codigo { get; set; }

        /// <summary>
        /// Gets or sets Descricao.
        /// </summary>
        string Descricao { get; set; }

        /// <summary>
        /// Gets or sets DescricaoFinal.
        /// </summary>
        string DescricaoFinal { get; set; }

        /// <summary>
        /// Gets or sets DescricaoUsuario.
        /// </summary>
        string DescricaoUsuario { get; set; }

        /// <summary>
        /// Gets or sets Mascara.
        /// </summary>
        string Mascara { get; set; }

        /// <summary>
        /// Gets or sets Tamanho.
        /// </summary>
        short? Tamanho { get; set; }

        /// <summary>
        /// Gets or sets Tipo.
        /// </summary>
        TipoMetadata Tipo { get; set; }

        /// <summary>
        /// Gets or sets DigitoVerificador.
        /// </summary>
        bool? DigitoVerificador { get; set; }

        /// <summary>
        /// Gets or sets Regras.
        /// </summary>
        IEnumerable<TA_REGRA_VALID> Regras { get; set; }
    }
}
