/*
 * Non-generic base of CLViewBase<T>. XAML can only name a property element on a non-generic type,
 * so views write <base:CLViewBase.Resources> against this class.
 */
using WelvoZo.Core.Security.WPF;

namespace WelvoZo.Corporativo.Infrastructure.Base
{
    public class CLViewBase : SecurityUserControl
    {
    }
}
