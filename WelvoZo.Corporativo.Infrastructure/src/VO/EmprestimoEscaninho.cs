/*
 * A row of the pigeonhole panel: a loan waiting in a pigeonhole, its requester and the count of
 * its items by state; StLiberaEscaninho tells whether the pigeonhole may be released.
 */
namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class EmprestimoEscaninho
    {
        public int CoEmprestimo { get; set; }
        public int CoEscaninho { get; set; }
        public string NomeUsuario { get; set; }
        public string UnidadeRequisitante { get; set; }
        public int NuItensSolicitados { get; set; }
        public int NuItensLocalizados { get; set; }
        public int NuItensNaoLocalizados { get; set; }
        public int NuItensValidacaoLegado { get; set; }
        public int NuItensPendentes { get; set; }
        public int NoEscaninho { get; set; }
        public int SistemaLegado { get; set; }
        public bool StLiberaEscaninho { get; set; }
    }
}
