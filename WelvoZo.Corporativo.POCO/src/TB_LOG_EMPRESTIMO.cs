/*
 * Records a change on one TB_EMPRESTIMO row, holding ANTERIOR and NOVO/NOVA pairs of status and
 * priority keys, earlier dates, text fields and a timestamp. Six scalar keys are each paired with
 * a navigation object: CO_EMPRESTIMO, CO_USUARIO and four nullable byte keys. Every key setter
 * drops its paired object when that object's key no longer matches the new value. Navigation
 * setters never touch the keys, so an object and its key agree only if both are set. IsReference
 * lets a status or priority object referenced twice serialize once.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_STATUS_EMPRESTIMO))]
    [KnownType(typeof(TB_EMPRESTIMO))]
    [KnownType(typeof(TB_PRIORIDADE))]
    [KnownType(typeof(VW_USUARIO))]
    public class TB_LOG_EMPRESTIMO
    {
        private int _cO_EMPRESTIMO;
        private decimal _cO_USUARIO;
        /// <summary>
        /// These four keys are nullable bytes, unlike the int and decimal keys above, so "no value"
        /// is null and their setters use lifted comparisons.
        /// </summary>
        private Nullable<byte> _cO_STATUS_EMPRESTIMO_ANTERIOR;
        private Nullable<byte> _cO_STATUS_EMPRESTIMO_NOVO;
        private Nullable<byte> _cO_PRIORIDADE_ANTERIOR;
        private Nullable<byte> _cO_PRIORIDADE_NOVA;
        /// <summary>
        /// TA_STATUS_EMPRESTIMO and TB_PRIORIDADE each appear twice. Each field is checked only
        /// against its own key field, so clearing one never touches its twin.
        /// </summary>
        private global::WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO _tA_STATUS_EMPRESTIMO_ANTERIOR;
        private global::WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO _tA_STATUS_EMPRESTIMO_NOVO;
        private global::WelvoZo.Corporativo.POCO.TB_EMPRESTIMO _tB_EMPRESTIMO;
        private global::WelvoZo.Corporativo.POCO.TB_PRIORIDADE _tB_PRIORIDADE_ANTERIOR;
        private global::WelvoZo.Corporativo.POCO.TB_PRIORIDADE _tB_PRIORIDADE_NOVA;
        private global::WelvoZo.Corporativo.POCO.VW_USUARIO _vW_USUARIO;
		
		[PrimaryKey]
		[DataMember()]
        public virtual int CO_SEQ_LOG_EMPRESTIMO { get; set; }

		[DataMember()]
        public virtual int CO_EMPRESTIMO
        {
            get
            {
                return _cO_EMPRESTIMO;
            }
            set
            {
                // Unchanged values return early. Example: with TB_EMPRESTIMO loaded at
                // CO_SEQ_EMPRESTIMO 12, setting 12 keeps it, while setting 15 first sets
                // TB_EMPRESTIMO to null and then stores 15.
                if (_cO_EMPRESTIMO != value)
                {
                    if (this.TB_EMPRESTIMO != null && this.TB_EMPRESTIMO.CO_SEQ_EMPRESTIMO != value)
                    {
                        this.TB_EMPRESTIMO = null;
                    }
                    _cO_EMPRESTIMO = value;
                }
            }
        }

		[DataMember()]
        public virtual decimal CO_USUARIO
        {
            get
            {
                return _cO_USUARIO;
            }
            set
            {
                if (_cO_USUARIO != value)
                {
                    // The decimal key is compared to VW_USUARIO.CO_SEQ_USUARIO, so the loaded user
                    // object is kept only while its key equals the new value.
                    if (this.VW_USUARIO != null && this.VW_USUARIO.CO_SEQ_USUARIO != value)
                    {
                        this.VW_USUARIO = null;
                    }
                    _cO_USUARIO = value;
                }
            }
        }

		[DataMember()]
        public virtual string DS_JUSTIFICATIVA { get; set; }

		[DataMember()]
        public virtual string DS_LOCAL_ARQUIVO_AZURE { get; set; }

		[DataMember()]
        public virtual Nullable<byte> CO_STATUS_EMPRESTIMO_ANTERIOR
        {
            get
            {
                return _cO_STATUS_EMPRESTIMO_ANTERIOR;
            }
            set
            {
                // Both sides are byte?, so null equals null and clearing a key that is already
                // null does nothing. Setting 4 to null while a status with key 4 is loaded clears
                // TA_STATUS_EMPRESTIMO_ANTERIOR, because a lifted != with one null operand yields
                // true.
                if (this._cO_STATUS_EMPRESTIMO_ANTERIOR != value)
                {
                    if (this.TA_STATUS_EMPRESTIMO_ANTERIOR != null && this.TA_STATUS_EMPRESTIMO_ANTERIOR.CO_SEQ_STATUS_EMPRESTIMO != value)
                    {
                        this.TA_STATUS_EMPRESTIMO_ANTERIOR = null;
                    }
                    _cO_STATUS_EMPRESTIMO_ANTERIOR = value;
                }
            }
        }

		[DataMember()]
        public virtual Nullable<byte> CO_STATUS_EMPRESTIMO_NOVO
        {
            get
            {
                return _cO_STATUS_EMPRESTIMO_NOVO;
            }
            set
            {
                // The same rule applies to the NOVO status. It is checked only against
                // TA_STATUS_EMPRESTIMO_NOVO, so if the same status object is also held as
                // ANTERIOR, that reference stays in place.
                if (this._cO_STATUS_EMPRESTIMO_NOVO != value)
                {
                    if (this.TA_STATUS_EMPRESTIMO_NOVO != null && this.TA_STATUS_EMPRESTIMO_NOVO.CO_SEQ_STATUS_EMPRESTIMO != value)
                    {
                        this.TA_STATUS_EMPRESTIMO_NOVO = null;
                    }
                    _cO_STATUS_EMPRESTIMO_NOVO = value;
                }
            }
        }

		[DataMember()]
        public virtual Nullable<byte> CO_PRIORIDADE_ANTERIOR
        {
            get
            {
                return _cO_PRIORIDADE_ANTERIOR;
            }
            set
            {
                // The same pattern applies against TB_PRIORIDADE.CO_SEQ_PRIORIDADE, so setting
                // null clears a loaded priority whose key is not null.
                if (this._cO_PRIORIDADE_ANTERIOR != value)
                {
                    if (this.TB_PRIORIDADE_ANTERIOR != null && this.TB_PRIORIDADE_ANTERIOR.CO_SEQ_PRIORIDADE != value)
                    {
                        this.TB_PRIORIDADE_ANTERIOR = null;
                    }
                    _cO_PRIORIDADE_ANTERIOR = value;
                }
            }
        }

		[DataMember()]
        public virtual Nullable<byte> CO_PRIORIDADE_NOVA
        {
            get
            {
                return _cO_PRIORIDADE_NOVA;
            }
            set
            {
                // This is the NOVA counterpart, and it clears only TB_PRIORIDADE_NOVA.
                if (this._cO_PRIORIDADE_NOVA != value)
                {
                    if (this.TB_PRIORIDADE_NOVA != null && this.TB_PRIORIDADE_NOVA.CO_SEQ_PRIORIDADE != value)
                    {
                        this.TB_PRIORIDADE_NOVA = null;
                    }
                    _cO_PRIORIDADE_NOVA = value;
                }
            }
        }

		/// <summary>
		/// The nullable dates stay null when absent. DT_ALTERACAO and ST_STATUS are not nullable,
		/// so an unset instance holds DateTime.MinValue and 0.
		/// </summary>
		[DataMember()]
        public virtual Nullable<DateTime> DT_SOLICITACAO_ANTERIOR { get; set; }

		[DataMember()]
        public virtual Nullable<DateTime> DT_VENCIMENTO_ANTERIOR { get; set; }

		[DataMember()]
        public virtual DateTime DT_ALTERACAO { get; set; }

		[DataMember()]
        public virtual byte ST_STATUS { get; set; }

        /// <summary>
        /// Assignments of the same reference are skipped, and any other value, including null,
        /// replaces the field. CO_STATUS_EMPRESTIMO_ANTERIOR keeps its old value, so set it as well
        /// when swapping the object.
        /// </summary>
        [DataMember()]
        public virtual TA_STATUS_EMPRESTIMO TA_STATUS_EMPRESTIMO_ANTERIOR
        {
            get
            {
                return _tA_STATUS_EMPRESTIMO_ANTERIOR;
            }
            set
            {
	            if (!ReferenceEquals(_tA_STATUS_EMPRESTIMO_ANTERIOR, value))
	            {
	                _tA_STATUS_EMPRESTIMO_ANTERIOR = value;
	            }
	        }
	    }

        [DataMember()]
        public virtual TA_STATUS_EMPRESTIMO TA_STATUS_EMPRESTIMO_NOVO
        {
            get
            {
                return _tA_STATUS_EMPRESTIMO_NOVO;
            }
            set
            {
	            if (!ReferenceEquals(_tA_STATUS_EMPRESTIMO_NOVO, value))
	            {
	                _tA_STATUS_EMPRESTIMO_NOVO = value;
	            }
	        }
	    }

        /// <summary>
        /// Assigning an object here does not copy its CO_SEQ_EMPRESTIMO into CO_EMPRESTIMO; the two
        /// agree only if the caller sets both.
        /// </summary>
        [DataMember()]
        public virtual TB_EMPRESTIMO TB_EMPRESTIMO
        {
            get
            {
                return _tB_EMPRESTIMO;
            }
            set
            {
	            if (!ReferenceEquals(_tB_EMPRESTIMO, value))
	            {
	                _tB_EMPRESTIMO = value;
	            }
	        }
	    }

        [DataMember()]
        public virtual TB_PRIORIDADE TB_PRIORIDADE_ANTERIOR
        {
            get
            {
                return _tB_PRIORIDADE_ANTERIOR;
            }
            set
            {
	            if (!ReferenceEquals(_tB_PRIORIDADE_ANTERIOR, value))
	            {
	                _tB_PRIORIDADE_ANTERIOR = value;
	            }
	        }
	    }

        [DataMember()]
        public virtual TB_PRIORIDADE TB_PRIORIDADE_NOVA
        {
            get
            {
                return _tB_PRIORIDADE_NOVA;
            }
            set
            {
	            if (!ReferenceEquals(_tB_PRIORIDADE_NOVA, value))
	            {
	                _tB_PRIORIDADE_NOVA = value;
	            }
	        }
	    }

        /// <summary>
        /// This follows the same pattern, and CO_USUARIO is left as it is.
        /// </summary>
        [DataMember()]
        public virtual VW_USUARIO VW_USUARIO
        {
            get
            {
                return _vW_USUARIO;
            }
            set
            {
	            if (!ReferenceEquals(_vW_USUARIO, value))
	            {
	                _vW_USUARIO = value;
	            }
	        }
	    }
    }
}
