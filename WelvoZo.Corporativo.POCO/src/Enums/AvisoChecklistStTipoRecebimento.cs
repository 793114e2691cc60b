/*
 * How a checklist file was received (upload, scanner or attachment), numbered 1 to 3, each with a
 * matching label.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO.Enums
{
    public enum AvisoChecklistStTipoRecebimento
    {
        [StringValue("Upload")]
        Upload = 1,

        [StringValue("Scanner")]
        Scanner = 2,

        [StringValue("Anexo")]
        Anexo = 3
    }
}
