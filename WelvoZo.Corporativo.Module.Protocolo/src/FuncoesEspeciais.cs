namespace WelvoZo.Corporativo.Module.Protocolo
{
    /// <summary>
    /// Metadata codes that have a fixed role in the group searches: LACRE is the seal number of a
    /// seal (metadata 225, the code CapaLoteViewModel also searches seals by).
    /// </summary>
    public enum FuncoesEspeciais : short
    {
        LACRE = 225
    }
}
