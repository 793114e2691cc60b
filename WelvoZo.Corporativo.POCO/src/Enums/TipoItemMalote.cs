namespace WelvoZo.Corporativo.POCO.Enums
{
    using WelvoZo.Util.Attributes; using System;

    /// <summary>
    /// Tipos de itens no malote.
    /// </summary>    
    public enum TipoItemMalote
   {        
        /// <summary>
        /// Lote.
        /// </summary>
        [StringValue("Lote")]
        LOTE = 1,

        /// <summary>
        /// Documento.
        /// </summary>
        [StringValue("Documento")]
        DOCUMENTO = 2,

        /// <summary>
        /// Item.
        /// </summary>
        [StringValue("Item")]
        ITEM = 3,

        /// <summary>
        /// Grupo.
        /// </summary>
        [StringValue("Grupo")]
        GRUPO = 4,

        // Spellings used by the envelope screens (008): "Tipo: x; Lote: y" items are lots.
        [StringValue("Lote")]
        Envelope = LOTE,
        [StringValue("Documento")]
        Documento = DOCUMENTO,
        [StringValue("Grupo")]
        PACOTE = GRUPO
    }
}
