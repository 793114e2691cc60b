/*
 * Defines two stateless exception types whose Message override returns a fixed text naming the
 * missing configuration key.
 */
using System;

namespace WelvoZo.Core.Security.Excecao
{

    public class PropriedadeBDNaoEcontradaException : Exception 
    {
        public override string Message
        {
            get { return "A propriedade CLAuthentication.Banco não foi encontrada no arquivo de configuração"; }
        }
    }

    /// <summary>
    /// ExcecaoBLL throws this when the CLAuthentication.Sistema setting is absent or is not an
    /// integer.
    /// </summary>
    public class SistemaNaoEncontradoException : Exception
    {
        public override string Message
        {
            get { return "Sistema não encontrado! Verificar se a propriedade CLAuthentication.Sistema esta preeenchida no arquivo de configuração"; }
        }
    }

 

}
