using WelvoZo.Corporativo.Infrastructure.Base;

namespace WelvoZo.Corporativo.Module.Malotes.Base
{
    /// <summary>
    /// Base dos view models de aceite. As abas (AddTab, GetTabContent, SetActiveTab) e o
    /// vínculo com o view model pai (ParentViewModel) vêm de CLTabbedViewModelBase.
    /// </summary>
    public class AceiteViewModelBase : CLTabbedViewModelBase
    {
    }
}
