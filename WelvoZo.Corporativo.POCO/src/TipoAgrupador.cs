namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Grouping types (CO_TIPO_GRUPO) that give TB_AGRUPADOR.NUMERO_FORMATADO its prefix.
    /// Pacote, Caixa, Lacre and LacreBag carry the codes of Enums.TipoGrupo; so do the
    /// types whose prefix the dispatch screen (008 DespachoMalote) reads back as a TipoGrupo (CA, CD,
    /// MF, PL, PA). The other codes are not known from this code base and are numbered after the
    /// codes that TipoGrupo uses. Documento is Pacote under 011's name: its number starts "PC".
    /// </summary>
    public enum TipoAgrupador : byte
    {
        Pacote = (byte)Enums.TipoGrupo.PACOTE,
        Caixa = (byte)Enums.TipoGrupo.CAIXA,
        Documento = Pacote,
        Lacre = (byte)Enums.TipoGrupo.LACRE,
        LacreBag = (byte)Enums.TipoGrupo.LACREBAG,
        Caminhao = (byte)Enums.TipoGrupo.CAIXAADMINISTRATIVA,
        Container = (byte)Enums.TipoGrupo.CD,
        Memorando = (byte)Enums.TipoGrupo.MICROFILME,
        PoligonoCorte = (byte)Enums.TipoGrupo.PALLET,
        Mapoteca = 34,
        Setorial = 35,
        PosTratamento = 36,
        PosArquivo = (byte)Enums.TipoGrupo.PASTA,
        Armazenamento = 37,
        GuardaACV = 38,
        Filmografica = 39,

        // Spellings of the group editor (009 GrupoGridViewModel): the type of "DC" codes, the
        // microfilm, the pallet and the seal bag.
        EnvelopeDocs = (byte)Enums.TipoGrupo.DOCUMENTO,
        Microfilme = Memorando,
        Paletizacao = PoligonoCorte,
        SACOLAO = LacreBag
    }
}
