namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Grupo dos motivos (TB_MOTIVO.CO_TIPO_GRUPO) oferecidos nas ações sobre envelopes. O código
    /// gravado não está no programa: 1 é assumido.
    /// </summary>
    public enum TipoAcaoMalote : byte
    {
        RecebimentoParaTrabalho = 1
    }
}
