/*
 * Plain serializable record for one message between two users, holding sender and recipient ids,
 * subject, text, status, issue and read dates, an inactive flag and both names; it has no logic of
 * its own.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class TB_AVISO
    {
        [PrimaryKey]
       [DataMember]
        public virtual int CO_SEQ_AVISO { get; set; }
       [DataMember]
        public virtual decimal CO_USUARIO_REMETENTE { get; set; }
       [DataMember]
        public virtual decimal CO_USUARIO_DESTINATARIO { get; set; }
       [DataMember]
        public virtual string DS_ASSUNTO { get; set; }
       [DataMember]
        public virtual string DS_TEXTO { get; set; }
       [DataMember]
        public virtual string ST_SITUACAO { get; set; }
       [DataMember]
        public virtual DateTime DT_EMISSAO { get; set; }
       [DataMember]
        public virtual DateTime? DT_LEITURA { get; set; }
       [DataMember]
        public virtual Boolean ST_INATIVO { get; set; }
       /// <summary>
       /// Unlike the other members, the two name properties are not virtual, so derived types
       /// cannot override them.
       /// </summary>
       [DataMember]
        public String DS_NOME_REMETENTE { get; set; }
       [DataMember]
        public String DS_NOME_DESTINATARIO { get; set; }
    }
}
