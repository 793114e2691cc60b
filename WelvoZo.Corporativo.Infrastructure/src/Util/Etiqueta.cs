/*
 * Kind of label a scanned text comes from, as Impressao.CapturarCodigo tells it (inputType).
 */
namespace WelvoZo.Corporativo.Infrastructure.Util
{
    public enum Etiqueta : byte
    {
        /// <summary>Not one of the labels below.</summary>
        Desconhecida = 0,
        /// <summary>The Code 128 of a box label: "CX000000123-4".</summary>
        Barcode128 = 1,
        /// <summary>The QR code of a box or microfilm label: a URL ending in the item's code.</summary>
        QRCode = 2,
        /// <summary>A package (grouping) number: "PC000000123-4".</summary>
        Pacote = 3,
        /// <summary>A document number: "DC000000123-4".</summary>
        Documento = 4
    }
}
