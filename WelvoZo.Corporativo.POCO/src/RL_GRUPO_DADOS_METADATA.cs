using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Representa a entidade do banco de dados "RL_GRUPO_DADOS_METADATA"
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_GRUPO_DADOS))]
    [KnownType(typeof(TA_TIPO_METADATA))]
    public class RL_GRUPO_DADOS_METADATA
    {
		private int _cO_GRUPO_DADOS;
		private short _cO_METADATA;
        private TB_GRUPO_DADOS _tB_GRUPO_DADOS;
        private TA_TIPO_METADATA _tA_TIPO_METADATA;

        /// <summary>
        /// Campo CO_GRUPO_DADOS da tabela RL_GRUPO_DADOS_METADATA
        /// Definido como Chave Primária.
        /// Obrigatório
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual int CO_GRUPO_DADOS
        {
            // One half of the composite key with CO_METADATA. The pair identifies the link between
            // a data group and a metadata type.
            get { return _cO_GRUPO_DADOS; }
            set
            {
                if (_cO_GRUPO_DADOS != value)
                {
                    // A loaded TB_GRUPO_DADOS with a different CO_SEQ_GRUPO_DADOS is dropped when
                    // the key changes, so the key and the reference always agree.
                    if (this.TB_GRUPO_DADOS != null && this.TB_GRUPO_DADOS.CO_SEQ_GRUPO_DADOS != value)
                    {
                        this.TB_GRUPO_DADOS = null;
                    }
                    _cO_GRUPO_DADOS = value;
                }
            }
        }

        /// <summary>
        /// Campo CO_METADATA da tabela RL_GRUPO_DADOS_METADATA
        /// Definido como Chave Primária.
        /// Obrigatório
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual short CO_METADATA
        {
            get { return _cO_METADATA; }
            set
            {
                if (_cO_METADATA != value)
                {
                    // Clears a loaded TA_TIPO_METADATA whose CO_SEQ_METADATA no longer matches.
                    // Setting the same code again keeps the loaded object.
                    if (this.TA_TIPO_METADATA != null && this.TA_TIPO_METADATA.CO_SEQ_METADATA != value)
                    {
                        this.TA_TIPO_METADATA = null;
                    }
                    _cO_METADATA = value;
                }
            }
        }

        /// <summary>
        /// Campo ST_PRINCIPAL da tabela RL_GRUPO_DADOS_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual bool ST_PRINCIPAL { get; set; }

        /// <summary>
        /// Campo ST_CONTRATADO da tabela RL_GRUPO_DADOS_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual bool ST_CONTRATADO { get; set; }

        /// <summary>
        /// Campo ST_OBRIGATORIO da tabela RL_GRUPO_DADOS_METADATA
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual bool ST_OBRIGATORIO { get; set; }

        /// <summary>
        /// Referência à entidade de relacionamento TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA_CO_GRUPO_DADOS
        /// </summary>
        [DataMember]
        public virtual TB_GRUPO_DADOS TB_GRUPO_DADOS
        {
            get { return _tB_GRUPO_DADOS; }
            set
            {
                if (_tB_GRUPO_DADOS != value)
                {
                    _tB_GRUPO_DADOS = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento TA_TIPO_METADATA.RL_GRUPO_DADOS_METADATA_CO_METADATA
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
    }
}
