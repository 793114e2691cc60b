using WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums;
using System;

namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands
{
    /// <summary>
    /// Utilizado para modificar internamente as definições de fontes usadas nas etiquetas.
    /// A numeração na Impressora Zebra continua a mesma, para alterar os nomes internos das fontes é necessário montar uma tabela de de/para.
    /// 
    /// Parámetros:
    /// 
    /// F - Font Name (Letter)
    ///     Caractere alfanumérico maiusculo ou minusculo.
    /// 
    /// E - Device
    ///     R: Impressora
    ///     E: FLASH/USB
    ///     B: DRAM
    /// 
    /// d: Path name (extension .FNT)
    /// 
    /// o: Object Name
    ///     1 a 8 caracteres alfanumericos
    /// 
    /// Nota
    /// 
    /// A partir da revisão 8.7 a quantidade de caracteres em un objeto foi aumentada de 8 para 11.
    /// 
    /// Exemplo: ^CWa, E:\AAA.FNT
    /// </summary>
    public class FontIdentifier : ZPLCommand
    {
        #region [ Properties ]
        public Char FontLetter
        {
            get;
            private set;
        }

        public FontDeviceStore FontDeviceStore
        {
            get;
            private set;
        }

        public String FontName
        {
            get;
            private set;
        }
        #endregion

        #region [ Constructors ]
        /// <summary>
        /// The font name must include the .FNT extension.
        /// </summary>
        public FontIdentifier(Char fontLetter, FontDeviceStore fontDeviceStore, String fontName)
            :base("^CW")
        {
            this.FontLetter = fontLetter;
            this.FontDeviceStore = fontDeviceStore;
            this.FontName = fontName;
        }
        #endregion

        #region [ Methods ]
        protected override void Validate()
        {
            // The check is case-sensitive, so ".fnt" is rejected.
            if (!this.FontName.EndsWith(".FNT"))
            {
                throw new ArgumentException("Font Extension .FNT", "fontName");
            }
        }

        protected override void Format()
        {
            // 'a', E, "AAA.FNT" gives "^CWa,E:AAA.FNT".
            this.MeCommand = String.Format("{0}{1},{2}:{3}", this.commandName, this.FontLetter, this.FontDeviceStore.ToString(), this.FontName);
        }
        #endregion
    }
}
