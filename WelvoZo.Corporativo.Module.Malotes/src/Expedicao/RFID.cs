/*
 * Carries a formatted number and a type as two strings.
 */
namespace WelvoZo.Corporativo.Module.Malotes.Views.Expedicao
{
    public class RFID
    {
        public string NUMERO_FORMATADO { get; set; }
        public string TIPO { get; set; }
    }
}
