namespace WelvoZo.Corporativo.POCO.Interfaces
{
    using System;

    /// <summary>
    /// Interface base para objetos que contemplam as associações do tramite.
    /// </summary>
    public interface ITramite
   {
        /// <summary>
        /// Gets or sets DT_TRAMITE
        /// </summary>
        DateTime DT_TRAMITE { get; set; }

        /// <summary>
        /// Gets or sets NU_ITEM_TRAMITADO
        /// </summary>
        int NU_ITEM_TRAMITADO { get; set; }

        /// <summary>
        /// Gets or sets ST_TIPO_ACAO
        /// </summary>
        string ST_TIPO_ACAO { get; set; }

        /// <summary>
        /// Gets or sets CO_UNIDADE_ORIGEM
        /// </summary>
        short CO_UNIDADE_ORIGEM { get; set; }

        /// <summary>
        /// Gets or sets CO_UNIDADE_DESTINO
        /// </summary>
        short CO_UNIDADE_DESTINO { get; set; }

        /// <summary>
        /// Gets or sets CO_USUARIO_ENVIO
        /// </summary>
        decimal CO_USUARIO_ENVIO { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether ST_ULTIMO_TRAMITE
        /// </summary>
        bool ST_ULTIMO_TRAMITE { get; set; }

        /// <summary>
        /// Gets or sets ST_TRAMITE
        /// </summary>
        string ST_TRAMITE { get; set; }

        /// <summary>
        /// Gets or sets DT_ST_TRAMITE
        /// </summary>
        DateTime? DT_ST_TRAMITE { get; set; }
    }
}
