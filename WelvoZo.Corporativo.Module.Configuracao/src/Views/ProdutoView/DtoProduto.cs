/*
 * Pairs an RL_PRODUTO_TIPODOC_METADATA record with a boolean Principal flag and holds no logic.
 */
namespace WelvoZo.Corporativo.Module.Configuracao.Views.ProdutoView
{
    using WelvoZo.Corporativo.POCO;

    public class DtoProduto
    {
        public bool Principal { get; set; }
        public RL_PRODUTO_TIPODOC_METADATA RL_PRODDOC_METADATA { get; set; }
    }
}
