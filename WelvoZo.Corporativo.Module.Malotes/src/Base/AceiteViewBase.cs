using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Malotes.Base
{
    /// <summary>
    /// Base das telas de aceite (AceiteView e suas abas): uma view com abas cujo view model
    /// é um AceiteViewModelBase.
    /// </summary>
    public class AceiteViewBase<T> : CLTabbedViewBase<T> where T : AceiteViewModelBase
    {
    }
}
