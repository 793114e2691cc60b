using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// Representa a entidade do banco de dados "RL_DOC_GRUPO"
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_AGRUPADOR))]
    public class RL_DOC_GRUPO
    {
		private int _cO_GRUPO;
		private long _cO_DOCUMENTO;
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        private TB_AGRUPADOR _tB_AGRUPADOR;

        /// <summary>
        /// Define a chave primária da entidade "RL_DOC_GRUPO"
        /// </summary>
        [DataMember]
        [PrimaryKey]
        public virtual long CO_SEQ_DOC_GRUPO { get; set; }

        /// <summary>
        /// Campo CO_GRUPO da tabela RL_DOC_GRUPO
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual int CO_GRUPO
        {
            get { return _cO_GRUPO; }
            set
            {
                if (_cO_GRUPO != value)
                {
                    // Drops a loaded TB_AGRUPADOR whose CO_SEQ_GRUPO no longer matches, keeping
                    // the key and the reference in step.
                    if (this.TB_AGRUPADOR != null && this.TB_AGRUPADOR
					.CO_SEQ_GRUPO != value)
                    {
                        this.TB_AGRUPADOR = null;
                    }
                    _cO_GRUPO = value;
                }
            }
        }

        /// <summary>
        /// Campo CO_DOCUMENTO da tabela RL_DOC_GRUPO
        /// Obrigatório
        /// </summary>
        [DataMember]
        public virtual long CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            set
            {
                if (_cO_DOCUMENTO != value)
                {
                    // Same rule for the document: a mismatched loaded TB_DOCUMENTOS is cleared
                    // when the key changes.
                    if (this.TB_DOCUMENTOS != null && this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                    {
                        this.TB_DOCUMENTOS = null;
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }

		/// <summary>
		/// Campo DT_REMOCAO da tabela RL_DOC_GRUPO
		/// </summary>
		[DataMember]
		public virtual Nullable<DateTime> DT_REMOCAO { get; set; }

		/// <summary>
		/// Campo DT_ENTRADA da tabela RL_DOC_GRUPO
		/// Obrigatório
		/// </summary>
		[DataMember]
		public virtual DateTime DT_ENTRADA { get; set; }

		/// <summary>
		/// Campo ST_MICROFILMADO da tabela RL_DOC_GRUPO
		/// </summary>
		[DataMember]
		public virtual Nullable<bool> ST_MICROFILMADO { get; set; }

		/// <summary>
		/// Campo CO_USUARIO_REMOCAO da tabela RL_DOC_GRUPO
		/// </summary>
		[DataMember]
		public virtual Nullable<decimal> CO_USUARIO_REMOCAO { get; set; }

		/// <summary>
		/// Campo CO_USUARIO_ENTRADA da tabela RL_DOC_GRUPO
		/// </summary>
		[DataMember]
		public virtual Nullable<decimal> CO_USUARIO_ENTRADA { get; set; }

        /// <summary>
        /// Referência à entidade de relacionamento TB_DOCUMENTOS.RL_DOC_GRUPO_CO_DOCUMENTO
        /// </summary>
        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get { return _tB_DOCUMENTOS; }
            set
            {
                if (_tB_DOCUMENTOS != value)
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }

        /// <summary>
        /// Referência à entidade de relacionamento TB_AGRUPADOR.RL_DOC_GRUPO_CO_GRUPO
        /// </summary>
        [DataMember]
        public virtual TB_AGRUPADOR TB_AGRUPADOR
        {
            get { return _tB_AGRUPADOR; }
            set
            {
                if (_tB_AGRUPADOR != value)
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }

        [DataMember]
        public virtual Boolean? ST_ACEITE { get; set; }

        [DataMember]
        public string NUMERO_DOC_FORMATADO
        {
            get
            {
                // Built lazily on the first read and then cached. If CO_DOCUMENTO changes later,
                // the cached text does not change unless it is set back to "". A set value
                // replaces the computed one.
                if (_numeroDocFormatado == "")
                {
                    // The (int) cast truncates a CO_DOCUMENTO above int.MaxValue, so the digit is
                    // computed from a different number for large keys.
                    int digitoVerificador = WelvoZo.Corporativo.POCO.PocoUtil.CapturarDigito((int)CO_DOCUMENTO);
                    // The number is zero-padded to 9 digits. For example, 12345 with digit 7 gives
                    // "DC000012345-7". Longer numbers are not cut.
                    _numeroDocFormatado = String.Format("DC{0}-{1}", CO_DOCUMENTO.ToString().PadLeft(9 ,'0'), digitoVerificador);
                }
                return _numeroDocFormatado;
            }
            set
            {
                _numeroDocFormatado = value;
            }
        }
        private string _numeroDocFormatado = string.Empty;
    }
}
