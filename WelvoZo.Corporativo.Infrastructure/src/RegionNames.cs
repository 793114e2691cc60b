/*
 * Holds the names of the UI regions as string constants. Each value matches its field name except
 * ConsultaFullTextRegion.
 */
namespace WelvoZo.Corporativo.Infrastructure
{
    /// <summary>
    /// Because these are const, their strings are copied at compile time into every assembly that
    /// uses them. A changed value therefore takes effect in those callers only after they are
    /// rebuilt.
    /// </summary>
    public static class RegionNames
    {
        /// <summary>
        /// The first three names have no feature prefix. The groups below are separated only by
        /// blank lines, which mean nothing to the code.
        /// </summary>
        public const string MainRegion = "MainRegion";
        public const string MenuRegion = "MenuRegion";
        public const string SecondaryRegion = "SecondaryRegion";

        public const string MalotesConsultarEstoqueRegion = "MalotesConsultarEstoqueRegion";
        public const string MalotesDistribuirRegion = "MalotesDistribuirRegion";
        public const string MalotesImportacaoRegion = "MalotesImportacaoRegion";
        public const string MalotesEstoqueCriticoRegion = "MalotesEstoqueCriticoRegion";
        public const string MalotesConsultarSolicitacaoRegion = "MalotesConsultarSolicitacaoRegion";

        public const string SelecionarUnidadeRegion = "SelecionarUnidadeRegion";
        public const string MessageRegion = "MessageRegion";
        public const string EnderecoRegion = "EnderecoRegion";
        public const string ConsultaDocumentoRegion = "ConsultaDocumentoRegion";
        public const string TramiteRegion = "TramiteRegion";
        public const string HistoricoLogRegion = "HistoricoLogRegion";
        public const string TipoDocumentoRegion = "TipoDocumentoRegion";
        public const string MaloteItensRegion = "MaloteItensRegion";
        public const string LacreItensRegion = "LacreItensRegion";
        public const string ConversaRegion = "ConversaRegion";
        public const string BallonRegion = "BallonRegion";
        public const string PesquisarPacoteRegion = "PesquisarPacoteRegion";
        public const string UsuarioFindViewRegion = "UsuarioFindViewRegion";
        public const string CapaLoteViewRegion = "CapaLoteViewRegion";
        public const string ConsultaLacreSOLREVIAViewRegion = "ConsultaLacreSOLREVIAViewRegion";
        public const string DivergenciaRegion = "DivergenciaRegion";
        public const string MetadadosDocumentoViewRegion = "MetadadosDocumentoViewRegion";

        public const string ProtocoloViewRegion = "ProtocoloViewRegion";

        /// <summary>
        /// Unlike every other entry, this value differs from its field name by an extra View
        /// segment. A region registered under the text "ConsultaFullTextRegion" will not match this
        /// constant.
        /// </summary>
        public const string ConsultaFullTextRegion = "ConsultaFullTextViewRegion";

        public const string ConsultaUnificadaViewRegion = "ConsultaUnificadaViewRegion";

        public const string RelatorioRegion = "RelatorioRegion";

        public const string PrepararMaloteRegion = "PrepararMaloteRegion";

        public const string EditarAgrupadorRegion = "EditarAgrupadorRegion";

        public const string ConsultaAgrupadorViewRegion = "ConsultaAgrupadorViewRegion";

        /// <summary>
        /// All values here are distinct, so no two constants name the same region.
        /// </summary>
        public const string ConsultaUnificadaGrupoViewRegion = "ConsultaUnificadaGrupoViewRegion";
    }
}
