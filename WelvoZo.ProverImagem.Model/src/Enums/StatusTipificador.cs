namespace WelvoZo.ProverImagem.Model.Enums
{
    /// <summary>
    /// State of a document in the typing flow; only named in the image service proxies' known
    /// types, so its values are not known here.
    /// </summary>
    public enum StatusTipificador
    {
    }
}
