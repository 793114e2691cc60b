/*
 * A row of the loan details screen: an item of the loan (its kind, code, number and linked
 * document) or one of its events (date and description). HasFilho marks a row with rows below it.
 */
using System;

namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class ItemEmprestimoVO
    {
        /// <summary>
        /// The loan item (TB_EMPRESTIMO_ITEM) the row belongs to; 009 DetalhesEmprestimoView reads it.
        /// </summary>
        public int CodigoItemEmprestimo { get; set; }
        public long? Codigo { get; set; }
        public string TipoItem { get; set; }
        public string NumeroFormatado { get; set; }
        public string DocumentoVinculado { get; set; }
        public DateTime? DataEvento { get; set; }
        public string DescricaoEvento { get; set; }
        public bool HasFilho { get; set; }
    }
}
