/*
 * Contract for a rejected image: its bytes and extension, package, queue, product, registration
 * and review data, error text, and linked rejection type, product, users and metadata rows.
 * IsReference lets one instance referenced twice, such as the same user as registrar and reviewer,
 * be serialized once and referred to after that.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoZo.ProverImagem.Model
{
    /// <summary>
    /// Image rejected by the capture flow, waiting for an operator to review it. Only the columns the client reads and writes.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public partial class TB_IMAGEM_REJEITADA
    {
        [DataMember]
        public virtual long CO_SEQ_IMAGEM { get; set; }
        [DataMember]
        public virtual byte[] BL_IMAGEM { get; set; }
        [DataMember]
        public virtual string DS_EXTENSAO { get; set; }
        [DataMember]
        public virtual Nullable<int> CO_PACOTE { get; set; }
        [DataMember]
        public virtual Nullable<int> NU_SEQUENCIAL_PACOTE { get; set; }
        [DataMember]
        public virtual Nullable<int> CO_FILA { get; set; }
        [DataMember]
        public virtual short CO_PRODUTO { get; set; }
        /// <summary>
        /// Reviewer code and review date are nullable, unlike the registration date.
        /// </summary>
        [DataMember]
        public virtual Nullable<int> CO_USUARIO_REVISOR { get; set; }
        [DataMember]
        public virtual DateTime DT_CADASTRO { get; set; }
        [DataMember]
        public virtual Nullable<DateTime> DT_REVISAO { get; set; }
        [DataMember]
        public virtual string DS_TRABALHO { get; set; }
        [DataMember]
        public virtual string DS_ERRO { get; set; }
        [DataMember]
        public virtual string DS_COMPLEMENTO_OPERADOR { get; set; }
        [DataMember]
        public virtual TIPO_REJEICAO TIPO_REJEICAO { get; set; }
        [DataMember]
        public virtual VW_PRODUTO VW_PRODUTO { get; set; }
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_CADASTRO { get; set; }
        [DataMember]
        public virtual VW_USUARIO VW_USUARIO_REVISOR { get; set; }
        [DataMember]
        public virtual ICollection<RL_IMG_REJEITADA_METADATA> RL_IMG_REJEITADA_METADATA
        {
            // Never returns null: the first read on an empty field creates and stores an empty
            // List, and a read after a null set does the same.
            get { return _rL_IMG_REJEITADA_METADATA ?? (_rL_IMG_REJEITADA_METADATA = new List<RL_IMG_REJEITADA_METADATA>()); }
            set { _rL_IMG_REJEITADA_METADATA = value; }
        }
        /// <summary>
        /// Backing field, null until first read or set.
        /// </summary>
        private ICollection<RL_IMG_REJEITADA_METADATA> _rL_IMG_REJEITADA_METADATA;
    }
}
