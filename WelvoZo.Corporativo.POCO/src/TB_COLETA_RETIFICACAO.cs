/*
 * Holds a correction record keyed by CO_SEQ_RETIFICACAO, optionally tied to a TB_COLETA_ENVELOPE
 * through the nullable CO_COLETA. It records who made the correction and when, and a
 * justification. It also has extra string fields for display. DT_COLETA_ANTIGA and DT_COLETA_ATUAL
 * trim a midnight time from the text they receive; the other extra fields are stored as given.
 */
namespace WelvoZo.Corporativo.POCO
{
    using System; 
    using System.Data.Objects.DataClasses; 
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using WelvoZo.Util.Attributes;	
	using WelvoZo.Corporativo.POCO.Interfaces;
	using WelvoZo.Corporativo.POCO.Util;
	using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
	using System.ComponentModel.DataAnnotations;
	
	/// <summary>
    /// No Metadata Documentation available.
    /// </summary>
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	[KnownType(typeof(TB_COLETA_ENVELOPE))]
	public class TB_COLETA_RETIFICACAO 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_RETIFICACAO
		{
			 get;
			 set;
		}
		
		private Nullable<int> _cO_COLETA;
		[DataMember()]
		public virtual Nullable<int> CO_COLETA
		{
			get { return _cO_COLETA; }
			set
			{
				// The comparisons are lifted over Nullable<int>. Going from a number to null
				// counts as a change and clears a loaded envelope, because its int key never
				// equals null; null to null is a no-op.
				if (_cO_COLETA != value)
				{
					if (TB_COLETA_ENVELOPE != null)
					{
						if (TB_COLETA_ENVELOPE.CO_SEQ_COLETA != value)
						{
							TB_COLETA_ENVELOPE = null;
						}
					}
					_cO_COLETA = value;
				}
			}
		}
	
		/// <summary>
		/// Non-nullable, so an unset value is DateTime.MinValue. DT_RETIFICACAO_FORMATADO and
		/// HORA_RETIFICACAO_FORMATADO are separate strings and are not derived from this value
		/// here.
		/// </summary>
		[DataMember()]
		public virtual System.DateTime DT_RETIFICACAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual decimal CO_USUARIO_RETIFICACAO
		{
			 get;
			 set;
		}

		/// <summary>
		/// guarda a justificativa para a retificação.
		/// </summary>
		[DataMember()]
		public virtual string DS_JUSTIFICATIVA
		{
			 get;
			 set;
		}

		#endregion
		#region Navigation Properties
		
		/// <summary>
		/// No Metadata Documentation available.
		/// </summary>
		private TB_COLETA_ENVELOPE _tB_COLETA_ENVELOPE;
		/// <summary>
		/// Assigning the envelope leaves CO_COLETA unchanged.
		/// </summary>
		[DataMember()]
		public virtual TB_COLETA_ENVELOPE TB_COLETA_ENVELOPE
		{
			get
			{
				return _tB_COLETA_ENVELOPE;
			}
			set
			{
				if(!ReferenceEquals(_tB_COLETA_ENVELOPE, value))
				{
					_tB_COLETA_ENVELOPE = value;
				}
			}
		}	
		
		#endregion			
		
		#region Adicionais
		
		/// <summary>
		/// Guarda nome do usuario responsavel pela retificação
		/// </summary>
		[DataMember()]
		public virtual string DS_USUARIO_RESPONSAVEL
		{
			 get;
			 set;
		}

		/// <summary>
		/// Guarda a data de retificação formatada
		/// </summary>
		[DataMember()]
		public virtual string DT_RETIFICACAO_FORMATADO
		{
			 get;
			 set;
		}
		
		/// <summary>
		/// Guarda a hora de retificação formatada
		/// </summary>
		[DataMember()]
		public virtual string HORA_RETIFICACAO_FORMATADO
		{
			 get;
			 set;
		}


        private string dt_coleta_antiga;
        /// <summary>
        /// Guarda a antiga data da coleta
        /// </summary>
        [DataMember()]
        public virtual string DT_COLETA_ANTIGA
        {
            get
            {
                return dt_coleta_antiga;
            }
            set
            {
                // The null test comes first, so Contains is never called on null, and null is
                // stored as is. Replace removes every " 00:00:00" including its leading space, so
                // text ending in a space and a midnight time keeps only the part before it. Text
                // holding 00:00:00 with no space before it passes the test but is stored
                // unchanged.
                if(value != null && value.Contains("00:00:00"))
                {
                    dt_coleta_antiga = value.Replace(" 00:00:00", string.Empty);
                }
                else
                {
                    dt_coleta_antiga = value;        
                }
            }
        }

        private string dt_coleta_atual;
        /// <summary>
        /// Guarda a data da coleta atual
        /// </summary>
        [DataMember()]
        public virtual string DT_COLETA_ATUAL
        {
            get
            {
                return dt_coleta_atual;
            }
            set
            {
                // Same trimming as DT_COLETA_ANTIGA, applied independently to the current value.
                if (value != null && value.Contains("00:00:00"))
                {
                    dt_coleta_atual = value.Replace(" 00:00:00", string.Empty);
                }
                else
                {
                    dt_coleta_atual = value;
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        public virtual Nullable<int> CO_HISTORICO
        {
            // No logic ties this value to any object in this class; it is stored as given.
            get;
            set;
        }
		#endregion
	}
}
