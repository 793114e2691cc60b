/*
 * Logs a user against a document-conference code; CodigoUsuario is decimal? here, as in
 * ArquivoDisponibilizacao and LogGeral.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    [DataContract(IsReference = true)]
    [Serializable]
    public class LogBloqueioConferencia
    {
        [DataMember]
        public long? Codigo { get; set; }
        [DataMember]
        public long? CodigoDocumentoConferencia { get; set; }
        [DataMember]
        public decimal? CodigoUsuario { get; set; }

    }
}
