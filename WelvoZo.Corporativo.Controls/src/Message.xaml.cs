/*
 * Code-behind for a message box view exported as one shared instance into "MessageRegion". The
 * constructor gets the shared MessageViewModel from the service locator and hands it three
 * commands: one plays the "Inicio" storyboard, one plays the "Final" storyboard, and one focuses
 * the OK button. The view model never touches the view directly; it only runs these commands. Each
 * command queues its work with Dispatcher.BeginInvoke, so a call from any thread runs later on the
 * UI thread.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using WelvoZo.Corporativo.Infrastructure.Base;
using WelvoZo.Corporativo.Infrastructure;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.VisualBasic;

namespace WelvoZo.Corporativo.Controls
{
    [ViewExport(RegionName = "MessageRegion")]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class Message : CLViewBase<MessageViewModel>
    {
        private ICommand SetFocusBotao
        {
            get;
            set;
        }

        private ICommand InicioCmd
        {
            get;
            set;
        }

        private ICommand FimCmd
        {
            get;
            set;
        }

        public Message()
        {
            InitializeComponent();
            // The view model is exported as Shared, so this returns the same instance that other
            // code gets when it imports MessageViewModel.
            MessageViewModel mvm = (MessageViewModel)ServiceLocator.Current.GetInstance(typeof(MessageViewModel));
            ViewModel = mvm;
            SetFocusBotao = new DelegateCommand<object>(this.SetarFocusBotao);
            InicioCmd = new DelegateCommand(this.Inicio);
            FimCmd = new DelegateCommand(this.Fim);
            // These assignments must happen before the view model's ShowEvent or button commands
            // run, because it executes these commands without checking for null.
            ViewModel.FimCmd = FimCmd;
            mvm.InicioCmd = InicioCmd;
            mvm.SetFocus = SetFocusBotao;
        }

        private void Fim()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ((Storyboard)this.Resources["Final"]).Begin();
            }));
        }

        private void Inicio()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ((Storyboard)this.Resources["Inicio"]).Begin();

            }));
        }

        /// <summary>
        /// Acts only when the argument's text is "OK" and the button does not already have focus;
        /// any other value is ignored. The view takes focus first and then the button. IsDefault
        /// makes Enter press the button.
        /// </summary>
        private void SetarFocusBotao(object botao)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (botao.ToString().Equals("OK") && !this.btnOK.IsFocused)
                {
                    this.Focus();
                    this.btnOK.IsDefault = true;
                    this.btnOK.Focus();
                }

            }));

        }


        /// <summary>
        /// Starts the closing storyboard directly, without going through the view model or raising
        /// an answer.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            ((Storyboard)this.Resources["Final"]).Begin();
        }
    }
}
