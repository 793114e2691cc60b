/*
 * Status values numbered from one, each tagged with a StringValue attribute holding a text label,
 * so zero matches no named status.
 */
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.Controls.Enums
{
    public enum SituacaoTramite
    {

        
        [StringValueAttribute("Aceito")]
        ACEITO = 1,
        [StringValueAttribute("Rejeitado")]
        REJEITADO = 2,
        [StringValueAttribute("Extraviado")]
        EXTRAVIADO = 3,
        [StringValueAttribute("Pendente")]
        PENDENTE = 4,
        [StringValueAttribute("Finalizado")]
        FINALIZADO = 5
    }
}
