namespace WelvoZo.Corporativo.POCO.Enums
{
    /// <summary>
    /// Codes of the TA_METADATA rows that the program names. The code of the seal number
    /// (NUMERO_LACRE, which 008's acceptance screen looks up by name) is not in the program: the
    /// value below is assumed and must match the installation's database.
    /// </summary>
    public enum TA_METADATA : short
    {
        LACRE = 1
    }
}
