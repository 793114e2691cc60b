namespace WelvoZo.Corporativo.Controls.Enums
{
    /// <summary>
    /// The kind of message; it starts at 1, so 0 is not a defined member.
    /// </summary>
    public enum TipoInformacao
    {
        QUESTAO = 1,
        ERRO = 2,
        SUCESSO = 3,
        AVISO = 4
    }
}
