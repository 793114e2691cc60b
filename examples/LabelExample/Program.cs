// Prints one box label and one microfilm label through WelvoZo.Protocolo.Printers to the printer
// named in App.config (or in the arguments: address port).
using System;
using System.Configuration;
using WelvoZo.Printers.Zebra;
using WelvoZo.Protocolo.Printers;

namespace LabelExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The address comes from the first argument when one is given, otherwise from the
            // PrinterAddress app setting.
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["PrinterAddress"];
            // The port comes from the second argument only when both arguments are given,
            // otherwise from PrinterPort; Int32.Parse throws on a missing or non-numeric value, so
            // the program stops before anything is printed.
            int port = Int32.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["PrinterPort"]);

            // Each label gets its own ZPLPrinter built from the same address and port, and the
            // initializer fills every field before ImprimirEtiqueta reads them.
            var caixa = new CaixaFisica(new ZPLPrinter(address, port))
            {
                NomeEmpresa = "Empresa Exemplo S.A.",
                NumeroCaixa = "CX000123",
                Unidade = "Matriz",
                Produto = "Contratos",
                TipoDocumento = "Contrato de prestação de serviços",
                Periodo = "01/2024 a 12/2024",
                URL = "http://127.0.0.1/caixa/123",
                CO_SEQ = "123"
            };
            caixa.ImprimirEtiqueta();
            // This line runs only after ImprimirEtiqueta returns; an exception from it ends the
            // program before the microfilm label is tried.
            Console.WriteLine("Box label sent to {0}:{1}", address, port);

            // QuantidadeFotogramas is the one numeric field here; every other value is passed as
            // text, dates and counts included.
            var microfilme = new Microfilme(new ZPLPrinter(address, port))
            {
                NumeroFormatado = "MF00045601",
                NumeroMicrofilme = "456",
                Produto = "Contratos",
                NomeEmpresa = "Empresa Exemplo S.A.",
                NumeroMaquina = "7",
                Reducao = "24x",
                DataMicrofilmagem = "15/03/2024",
                Exposicao = "Normal",
                QuantidadeFotogramas = 2400,
                URL = "http://127.0.0.1/microfilme/456",
                CO_SEQ = "456"
            };
            microfilme.ImprimirEtiqueta();
            Console.WriteLine("Microfilm label sent to {0}:{1}", address, port);
        }
    }
}
