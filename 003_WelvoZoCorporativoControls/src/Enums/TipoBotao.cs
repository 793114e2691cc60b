namespace WelvoZo.Corporativo.Controls.Enums
{
    /// <summary>
    /// The button set a message box should show.
    /// </summary>
    public enum TipoBotao
    {
        OK = 1,
        SIM_NAO = 2
    }
}
