/*
 * Builds the ^CI command from the numeric value of an InternationalFont, so BR gives ^CI28 and US1
 * gives ^CI0.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class ChangeInternationalFont : ZPLCommand
    {
        #region [ Properties ]
        public InternationalFont InternacionalFont
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        public ChangeInternationalFont(InternationalFont internationalFont)
            :base("^CI")
        {
            this.InternacionalFont = internationalFont;
        }
        #endregion

        #region [ Methods ]
        protected override void Format()
        {
            this.MeCommand = String.Format("{0}{1}", this.commandName, (int)this.InternacionalFont);
            // Unlike most commands, Format also appends to the builder, so the text reaches
            // ZPLPrinter when this command is run at top level. Each Run appends another copy.
            this.zplCommand.Append(this.MeCommand);
        }
        #endregion
    }
}
