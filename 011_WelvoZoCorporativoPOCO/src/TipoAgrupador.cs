namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Grouping types (CO_TIPO_GRUPO) that give TB_AGRUPADOR.NUMERO_FORMATADO its prefix.
    /// Pacote, Caixa, Documento, Lacre and LacreBag carry the codes of Enums.TipoGrupo; the other codes
    /// are not known from this code base and are numbered after the known ones.
    /// </summary>
    public enum TipoAgrupador : byte
    {
        Pacote = 1,
        Caixa = 2,
        Documento = 3,
        Lacre = 7,
        LacreBag = 19,
        Caminhao = 20,
        Container = 21,
        Memorando = 22,
        PoligonoCorte = 23,
        Mapoteca = 24,
        Setorial = 25,
        PosTratamento = 26,
        PosArquivo = 27,
        Armazenamento = 28,
        GuardaACV = 29,
        Filmografica = 30,

        // Spellings of the group editor (009 GrupoGridViewModel): the type of "DC" codes, the
        // microfilm, the pallet and the seal bag.
        EnvelopeDocs = Documento,
        Microfilme = 5,
        Paletizacao = 9,
        SACOLAO = LacreBag
    }
}
