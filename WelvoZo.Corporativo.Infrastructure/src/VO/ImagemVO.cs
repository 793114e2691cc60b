/*
 * An image handed to a new document by an integration: either a stored image by its code, or the
 * file's bytes with their extension; FromPdf marks pages taken out of a PDF.
 */
namespace WelvoZo.Corporativo.Infrastructure.VO
{
    public class ImagemVO
    {
        public long? Codigo { get; set; }

        public byte[] Conteudo { get; set; }

        public string Extensao { get; set; }

        public bool FromPdf { get; set; }
    }
}
