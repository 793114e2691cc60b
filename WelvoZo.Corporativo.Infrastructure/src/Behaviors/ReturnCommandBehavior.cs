/*
 * Runs a Prism command when Enter is pressed in a TextBox, passing the typed text as the parameter
 * and then clearing the box. An optional default text acts as a placeholder: it is put back when
 * the box loses focus while empty, and removed when the box gains focus still showing it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace WelvoZo.Corporativo.Infrastructure.Behaviors
{
    public class ReturnCommandBehavior : CommandBehaviorBase<TextBox>
    {
        public ReturnCommandBehavior(TextBox textBox) : base(textBox)
        {
            // Turning off AcceptsReturn keeps Enter from adding a newline to the text that becomes
            // the command parameter.
            textBox.AcceptsReturn = false;
            textBox.KeyDown += (s, e) => this.KeyPressed(e.Key);
            textBox.GotFocus += (s, e) => this.GotFocus();
            textBox.LostFocus += (s, e) => this.LostFocus();
        }

        public string DefaultTextAfterCommandExecution
        {
            get;
            set;
        }

        protected void KeyPressed(Key key)
        {
            if (key == Key.Return && base.TargetObject != null)
            {
                // The parameter is set before executing so the command receives the current text,
                // and the box is cleared only after the command has run.
                base.CommandParameter = base.TargetObject.Text;
                this.ExecuteCommand();
                this.ResetText();
            }
        }

        private void GotFocus()
        {
            if (base.TargetObject != null && base.TargetObject.Text == this.DefaultTextAfterCommandExecution)
            {
                this.ResetText();
            }
        }

        private void ResetText()
        {
            base.TargetObject.Text = string.Empty;
        }

        private void LostFocus()
        {
            if (base.TargetObject != null && string.IsNullOrEmpty(base.TargetObject.Text) &&
                this.DefaultTextAfterCommandExecution != null)
            {
                base.TargetObject.Text = this.DefaultTextAfterCommandExecution;
            }
        }
    }
}
