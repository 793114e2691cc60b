/*
 * Base for every label command. It holds the command's own formatted text in MeCommand, a list of
 * wrapped commands, and a builder whose content ZPLCommand returns. Format, Validate and Run do
 * nothing here; derived classes fill MeCommand in Format and may also append to the builder.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WelvoZo.Printers.Zebra.Commands
{
    /// <summary>
    /// Classe base para a construção dos comandos ZDP. 
    /// </summary>
    /// <remarks>
    /// http://pt.scribd.com/doc/140076148/ZPLReference-Spanish-Rev-A-pdf#scribd
    /// </remarks>
    public class Command : ICommand
    {
        #region [ Properties ]
        public String MeCommand
        {
            get;
            set;
        }

        public List<ICommand> Commands { get; set; }

        public string ZPLCommand
        {
            get
            {
                return this.zplCommand.ToString();
            }
        }
        #endregion

        protected String commandName = String.Empty;
        /// <summary>
        /// ZPLPrinter reads this text through ZPLCommand. Nothing here clears it, so anything
        /// appended by repeated Run calls accumulates.
        /// </summary>
        protected StringBuilder zplCommand = new StringBuilder();

        #region [ Constructors ]
        public Command()
        {
            Commands = new List<ICommand>();
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Métodi utilizado para formatar o comando.
        /// </summary>
        protected virtual void Format()
        {
        }
        protected virtual void Validate()
        {
        }


        public virtual void Run()
        {
        }
        #endregion
    }
}
