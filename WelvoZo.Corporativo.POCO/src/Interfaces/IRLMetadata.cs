namespace WelvoZo.Corporativo.POCO.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Contrato da interface de relacionamento do Metadata com o documento no Voxar.
    /// </summary>
    public interface IRLMetadata
   {
        /// <summary>
        /// Gets or sets ChavePrimaria.
        /// </summary>
        long ChavePrimaria { get; set; }

        /// <summary>
        /// Gets or sets CodigoMetadata.
        /// </summary>
        short CodigoMetadata { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Ativo.
        /// </summary>
        bool Ativo { get; set; }

        /// <summary>
        /// Gets or sets ITipoMetadata.
        /// </summary>
        ITipoMetadata ITipoMetadata { get; set; }

        /// <summary>
        /// Gets or sets Conteudo.
        /// </summary>
        object Conteudo { get; set; }

        /// <summary>
        /// Gets or sets Entidade relacionada.
        /// </summary>
        object CodigoEntidadeRelacionada { get; set; }

        /// <summary>
        /// Gets or sets CodigoPai.
        /// </summary>
        long? CodigoPai { get; set; }

        /// <summary>
        /// Gets or sets CodigoRLGrupoDados.
        /// </summary>
        int? CodigoRLGrupoDados { get; set; }

        /// <summary>
        /// Gets or sets Filhos.
        /// </summary>
        List<IRLMetadata> Filhos { get; set; }

        /// <summary>
        /// Gets or sets Pai.
        /// </summary>
        IRLMetadata Pai { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PermiteRepetir.
        /// </summary>
        bool PermiteRepetir { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Obrigatorio.
        /// </summary>
        bool Obrigatorio { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsMasked.
        /// </summary>
        bool IsMasked { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsReadOnly.
        /// </summary>
        bool IsReadOnly { get; set; }
    }
}
