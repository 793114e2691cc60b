using System;

namespace WelvoZo.Printers.Zebra
{
    /// <summary>
    /// Interface utilizada para validar os comando da impressora Zebra.
    /// </summary>
    /// <remarks>
    /// http://pt.scribd.com/doc/140076148/ZPLReference-Spanish-Rev-A-pdf#scribd
    /// </remarks>
    public interface ICommand
    {
        /// <summary>
        /// Contém o texto do comando já com a formatação da impressora Zebra.
        /// Este texto é utilizado para montar todo o comando.
        /// </summary>
        String ZPLCommand
        {
            get;
        }

        /// <summary>
        /// Property utilizada pelos Command da classe <seealso cref="Command"/> para formatar o texto do comando.
        /// </summary>
        String MeCommand
        {
            get;
            set;
        }
        
        /// <summary>
        /// Método utilizado para processar os comandos de uma classe ou coleção de objetos.
        /// </summary>
        void Run();
    }
}
