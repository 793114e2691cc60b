using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Representa a entidade do banco de dados "RL_EMPRESA_FONES"
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_ENDERECO))]
    [KnownType(typeof(TB_TELEFONES))]
    public class RL_EMPRESA_FONES
    {
		private int _cO_ENDERECO;
		private int _cO_FONEID;
        private TB_ENDERECO _tB_ENDERECO;
        private TB_TELEFONES _tB_TELEFONES;

        /// <summary>
        /// Campo CO_ENDERECO da tabela RL_EMPRESA_FONES
        /// Definido como Chave Primária.
        /// Obrigatório
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual int CO_ENDERECO
        {
            // Part of a composite key with CO_FONEID. Both must be set to identify a row.
            get { return _cO_ENDERECO; }
            set
            {
                if (_cO_ENDERECO != value)
                {
                    // Clears a loaded TB_ENDERECO whose CO_SEQ_ENDERECO differs from the new key,
                    // so the reference never points at another address.
                    if (this.TB_ENDERECO != null && this.TB_ENDERECO
					.CO_SEQ_ENDERECO != value)
                    {
                        this.TB_ENDERECO = null;
                    }
                    _cO_ENDERECO = value;
                }
            }
        }

        /// <summary>
        /// Campo CO_FONEID da tabela RL_EMPRESA_FONES
        /// Definido como Chave Primária.
        /// Obrigatório
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual int CO_FONEID
        {
            get { return _cO_FONEID; }
            set
            {
                if (_cO_FONEID != value)
                {
                    // Clears a loaded TB_TELEFONES whose CO_SEQ_FONEID differs from the new key,
                    // keeping the phone reference consistent with the key.
                    if (this.TB_TELEFONES != null && this.TB_TELEFONES
					.CO_SEQ_FONEID != value)
                    {
                        this.TB_TELEFONES = null;
                    }
                    _cO_FONEID = value;
                }
            }
        }

        /// <summary>
        /// Campo ST_PRINCIPAL da tabela RL_EMPRESA_FONES
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual bool ST_PRINCIPAL { get; set; }

        /// <summary>
        /// Referência à entidade de relacionamento TB_ENDERECO.RL_EMPRESA_FONES_CO_ENDERECO
        /// </summary>
        [DataMember]
        public virtual TB_ENDERECO TB_ENDERECO
        {
            get { return _tB_ENDERECO; }
            set
            {
                if (_tB_ENDERECO != value)
                {
                    _tB_ENDERECO = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento TB_TELEFONES.RL_EMPRESA_FONES_CO_FONEID
        /// </summary>
        [DataMember]
        public virtual TB_TELEFONES TB_TELEFONES
        {
            get { return _tB_TELEFONES; }
            set
            {
                if (_tB_TELEFONES != value)
                {
                    _tB_TELEFONES = value;
                }
            }
        }
    }
}
