using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Representa a entidade do banco de dados "RL_INTEGRACAO_METADATA"
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TA_TIPO_METADATA))]
    [KnownType(typeof(TB_INTEGRACAO))]
    public class RL_INTEGRACAO_METADATA
    {
        private long _cO_INTEGRACAO;
		private short _cO_METADATA;
        private TA_TIPO_METADATA _tA_TIPO_METADATA;
        private TB_INTEGRACAO _tB_INTEGRACAO;

        /// <summary>
        /// Define a chave primária da entidade "RL_INTEGRACAO_METADATA"
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual long CO_SEQ_INTEGRACAO_METADATA { get; set; }

        /// <summary>
        /// Campo CO_INTEGRACAO da tabela RL_INTEGRACAO_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual long CO_INTEGRACAO
        {
            get { return _cO_INTEGRACAO; }
            set
            {
                if (_cO_INTEGRACAO != value)
                {
                    // Drops a loaded TB_INTEGRACAO whose CO_SEQ_INTEGRACAO differs from the new
                    // key, so the reference cannot point at another integration.
                    if (this.TB_INTEGRACAO != null && this.TB_INTEGRACAO.CO_SEQ_INTEGRACAO != value)
                    {
                        this.TB_INTEGRACAO = null;
                    }
                    _cO_INTEGRACAO = value;
                }
            }
        }

        /// <summary>
        /// Campo CO_METADATA da tabela RL_INTEGRACAO_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual short CO_METADATA
        {
            get { return _cO_METADATA; }
            set
            {
                if (_cO_METADATA != value)
                {
                    // Drops a loaded TA_TIPO_METADATA whose CO_SEQ_METADATA differs from the new
                    // code. Setting the same value keeps it.
                    if (this.TA_TIPO_METADATA != null && this.TA_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        this.TA_TIPO_METADATA = null;
                    }
                    _cO_METADATA = value;
                }
            }
        }

        /// <summary>
        /// Campo TX_CONTEUDO da tabela RL_INTEGRACAO_METADATA
        /// Tamanho Máximo de caracteres: 254
        /// </summary>
        [DataMember]
        public virtual string TX_CONTEUDO { get; set; }

        /// <summary>
        /// Referência à entidade de relacionamento TA_TIPO_METADATA.RL_INTEGRACAO_METADATA_CO_METADATA
        /// </summary>
        [DataMember]
        public virtual TA_TIPO_METADATA TA_TIPO_METADATA
        {
            get { return _tA_TIPO_METADATA; }
            set
            {
                if (_tA_TIPO_METADATA != value)
                {
                    _tA_TIPO_METADATA = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento TB_INTEGRACAO.RL_INTEGRACAO_METADATA_CO_INTEGRACAO
        /// </summary>
        [DataMember]
        public virtual TB_INTEGRACAO TB_INTEGRACAO
        {
            get { return _tB_INTEGRACAO; }
            set
            {
                if (_tB_INTEGRACAO != value)
                {
                    _tB_INTEGRACAO = value;
                }
            }
        }
    }
}
