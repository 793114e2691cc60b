/*
 * Box kinds; Caixa writes the member name into the RFID data.
 */
namespace WelvoZo.Protocolo.Printers.Enums
{
    public enum TipoCaixa
    {
        CX = 0,
        CA = 1
    }
}
