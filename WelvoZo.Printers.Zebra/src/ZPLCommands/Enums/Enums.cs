namespace WelvoZo.Printers.Zebra.Commands.ZPLCommands.Enums
{
    /// <summary>
    /// Written by name, as Y or N.
    /// </summary>
    public enum Active
    {
        Y,
        N
    }

    public enum BarCodeMode
    {
        /// <summary>
        /// Modo nulo
        /// </summary>
        N,
        
        /// <summary>
        /// Modo UCC
        /// </summary>
        U,
        
        A,
        
        D
    }

    public enum FontDeviceStore
    {
        /// <summary>
        /// Memoria da Impressora
        /// </summary>
        R,

        /// <summary>
        /// Memória flash/USB
        /// </summary>
        E,

        /// <summary>
        /// Memória Dram
        /// </summary>
        B,

        /// <summary>
        /// Memória não volátil ou memória do cliente.
        /// </summary>
        A
    }
    // http://goo.gl/v6QWzV
    public enum FontName
    {
        A,
        B,
        C,
        D,
        E,
        F,
        G,
        H,

        /// <summary>
        /// The names skip from H to O. Only the names are written, so the numeric values do not
        /// matter.
        /// </summary>
        O,
        P,
        Q,
        R,
        S,
        T,
        U,
        V
    }
    
    /// <summary>
    /// Enum Field orientation
    /// </summary>
    public enum RotateOrientation
    {
        N,//(No rotation normal)
        R,//(Rotate 90 degrees - clockwise)
        I,//(Invertetd - 180 degrees)
        B//(Read from bottom up - 270 degrees)
    }

    public enum FontOrientation
    {
        /// <summary>
        /// Normal
        /// </summary>
        N,
        /// <summary>
        /// Rotacionada
        /// </summary>
        R,
        /// <summary>
        /// Invertida (180 graus)
        /// </summary>
        I,
        /// <summary>
        /// Inferior
        /// </summary>
        B
    }

    public enum InternationalFont
    {
        /// <summary>
        /// The numeric value is written into ^CI.
        /// </summary>
        US1 = 0,
        US2 = 1,
        BR = 28
    }

    public enum LineColor
    {
        /// <summary>
        /// Black
        /// </summary>
        B,

        /// <summary>
        /// White
        /// </summary>
        W
    }

    public enum QRCodeCharacterMode
    {
        N,
        A,
        B,
        K
    }

    public enum QRCodeCorrectionLevel
    {
        H,
        Q,
        M,
        L
    }

    public enum QRCodeModel
    {
        /// <summary>
        /// Cast to int and written into ^BQ as 1 or 2.
        /// </summary>
        Original = 1,
        Enhanced = 2
    }

    public enum QRCodeInputMode
    {
        A,
        M
    }

    public enum QRCodeMagnificationFactor
    {
        /// <summary>
        /// The value from 1 to 10 is the number written into ^BQ.
        /// </summary>
        DPI150 = 1,
        DPI200 = 2,
        DPI300 = 3,
        DPI400 = 4,
        DPI500 = 5,
        DPI600 = 6,
        DPI700 = 7,
        DPI800 = 8,
        DPI900 = 9,
        DPI1000 = 10
    }
   
    public enum RFIDOperation
    {
        W,//Write
        L,//Lock
        R//Read
    }
    public enum RFIDType
    {
        A,//Absolute - En este modo m es un indicador de bloque.
        H,//Hexadecimal - Indica que el mensaje está en codificación hexadecimal. Se permite un número par de caracteres hexadecimales.
        E//EPC - Indica que el código está en codificación EPC. En este modo m tiene un valor predeterminado igual a 2
    }

    public enum RFIDTagType
    {
        /// <summary>
        /// The numeric value is written into ^RS, which is why the numbering has gaps.
        /// </summary>
        None = 0,
        EPC_Class_0 = 1,
        EPC_Class_0_Plus = 2,
        EPC_Class_1_64bit = 3,
        EPC_Class_1_96bit = 4,
        ISO_180000_06B = 5,
        EPC_Class_1_Gen_2 = 8,
    }

    public enum TextAligment
    {
        /// <summary>
        /// Left
        /// </summary>
        L,

        /// <summary>
        /// Center
        /// </summary>
        C,

        /// <summary>
        /// Right
        /// </summary>
        R,

        /// <summary>
        /// Justified
        /// </summary>
        J
    }
}
