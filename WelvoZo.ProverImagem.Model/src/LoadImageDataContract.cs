/*
 * Flat data contract for one image: its bytes and extension, its document, system and origin
 * codes, and a name, code and date for each of three operators. Every property is a DataMember, so
 * all of them travel by name with the serializer.
 */
using System;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// An image and who captured, indexed and typed it, sent to the load services to attach it
    /// to a document.
    /// </summary>
    [DataContract]
    public class LoadImageDataContract
    {
        [DataMember]
        public long CoDocumento { get; set; }
        [DataMember]
        public string ProTipoDoc { get; set; }
        [DataMember]
        public string OperadorDigitalizador { get; set; }
        [DataMember]
        public string OperadorIndexador { get; set; }
        [DataMember]
        public string OperadorTipificador { get; set; }
        [DataMember]
        public long CodOperadorDigitalizador { get; set; }
        [DataMember]
        public long CodOperadorIndexador { get; set; }
        [DataMember]
        public long CodOperadorTipificador { get; set; }
        /// <summary>
        /// Non-nullable dates: when left unset they travel as DateTime.MinValue, not as absent.
        /// </summary>
        [DataMember]
        public DateTime DtDigitalizacao { get; set; }
        [DataMember]
        public DateTime DtIndexacao { get; set; }
        [DataMember]
        public DateTime DtTipificador { get; set; }
        [DataMember]
        public string Extensao { get; set; }
        [DataMember]
        public int CoSistema { get; set; }
        /// <summary>
        /// Origem is the only nullable number here, so only it can go as null instead of zero.
        /// </summary>
        [DataMember]
        public short? Origem { get; set; }
        [DataMember]
        public bool Manual { get; set; }
        [DataMember]
        public byte[] ImageArray { get; set; }
        [DataMember]
        public int CodOrigemImagem { get; set; }
    }
}
