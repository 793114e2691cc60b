/*
 * Builds the ^A font command by joining the font letter and orientation letter to the command
 * name, followed by height and width. It inherits Run from ZPLCommand.
 */
using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    public class ScalableFont : ZPLCommand
    {
        #region [ Properties ]
        public FontName FontName
        {
            get;
            set;
        }

        public FontOrientation FontOrientation
        {
            get;
            set;
        }

        public Int32? CharacterHeight
        {
            get;
            set;
        }

        public Int32? Width
        {
            get;
            set;
        }
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fontName">Font Name</param>
        /// <param name="fontOrientation">Font orientation</param>
        /// <param name="characterHeight">Character height (in dots)</param>
        /// <param name="width">Character Width (in dots)</param>
        public ScalableFont(FontName fontName, FontOrientation fontOrientation, Int32? characterHeight, Int32? width)
        : base("^A")
        {
            this.FontName = fontName;
            this.FontOrientation = fontOrientation;
            // Height and width are nullable; a null one leaves its slot empty in the output.
            this.CharacterHeight = characterHeight;
            this.Width = width;
        }
        #endregion

        #region [ Methods ]
        /// <summary>
        /// Validate is empty, so any height or width, including zero or a negative number, is
        /// formatted as given.
        /// </summary>
        protected override void Validate()
        {
        }

        protected override void Format()
        {
            // FontName D, orientation R, height 30 and width 20 give ^ADR,30,20; with both sizes
            // null the result is ^ADR,,.
            this.MeCommand = String.Format("{0}{1}{2},{3},{4}", this.commandName, this.FontName.ToString(), this.FontOrientation.ToString(), this.CharacterHeight, this.Width);
        }
        #endregion
    }
}
