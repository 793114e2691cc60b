using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Malotes.Base
{
    /// <summary>
    /// Base das telas de preparação de envelope (PrepararMaloteView e as grades de documentos,
    /// itens e grupos que ela abre como abas).
    /// </summary>
    public class PrepararMaloteViewBase<T> : CLTabbedViewBase<T> where T : PrepararMaloteViewModelBase
    {
    }
}
