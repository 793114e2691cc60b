// Stand-in for Prism 4's CommandBehaviorBase<T>: ties a command and its parameter to a control,
// so a behaviour derived from it can run the command on the control's own trigger.
using System.Windows;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    public class CommandBehaviorBase<T> where T : UIElement
    {
        private readonly T targetObject;

        public CommandBehaviorBase(T targetObject)
        {
            this.targetObject = targetObject;
        }

        public ICommand Command { get; set; }

        public object CommandParameter { get; set; }

        protected T TargetObject
        {
            get { return this.targetObject; }
        }

        protected virtual void ExecuteCommand()
        {
            if (this.Command != null && this.Command.CanExecute(this.CommandParameter))
            {
                this.Command.Execute(this.CommandParameter);
            }
        }
    }
}
