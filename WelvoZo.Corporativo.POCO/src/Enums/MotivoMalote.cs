namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Motivos (TB_MOTIVO.CO_SEQ_MOTIVO) das ações sobre envelopes. O código gravado não está no
    /// programa: é assumido o próximo livre depois dos de TipoMotivoDaAcao.
    /// </summary>
    public enum MotivoMalote : byte
    {
        CanceladoPeloGestor = 10
    }
}
