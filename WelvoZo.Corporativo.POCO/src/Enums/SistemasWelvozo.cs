namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Código do metadado com o número do lacre, por sistema (a expedição procura lacres e
    /// lacres bag por ele). O código gravado não está no programa: 1 é assumido.
    /// </summary>
    public enum SistemasWelvozo : short
    {
        SUADE = 1
    }
}
