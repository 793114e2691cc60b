namespace WelvoZo.Corporativo.Controls.Enums
{
    /// <summary>
    /// The button set a message box should show.
    /// </summary>
    public enum TipoBotao
    {
        OK = 1,
        SIM_NAO = 2,

        // Other spellings the screens use for the same two button sets.
        Ok = OK,
        BotaoEsquerdo = OK,
        YesNo = SIM_NAO,
        SimNao = SIM_NAO
    }
}
