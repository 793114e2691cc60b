/*
 * Holds a history entry keyed by CO_SEQ_HISTORICO that repeats most TB_COLETA_ENVELOPE fields and
 * adds a creation timestamp and CO_CDC. It points back to one TB_COLETA_ENVELOPE. Only CO_COLETA
 * is kept in step with that reference; CO_MALOTE and CO_UNIDADE_CORRETORA are plain values here
 * with no navigation behind them. Several copied fields differ in type from the envelope's, which
 * matters when values are moved between the two classes.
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
	public class TB_COLETA_ENVELOPE_HISTORICO 
	{
	
		#region Primitive Properties
	
		[PrimaryKey]
		[DataMember()]
		public virtual int CO_SEQ_HISTORICO
		{
			 get;
			 set;
		}
		
		private int _cO_COLETA;
		[DataMember()]
		public virtual int CO_COLETA
		{
			get { return _cO_COLETA; }
			set
			{
				// Changing CO_COLETA drops a loaded TB_COLETA_ENVELOPE whose CO_SEQ_COLETA
				// differs. For example, with parent 12 loaded, setting 12 keeps it and setting 13
				// clears it; repeating the current value is a no-op.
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
	
		[DataMember()]
		public virtual int CO_MALOTE
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual System.Int64 NU_MALOTE
		{
			 get;
			 set;
		}
	
		/// <summary>
		/// Declared int here while the envelope's CO_UNIDADE_CORRETORA is short. Copying from the
		/// envelope widens implicitly, but copying back needs a cast that overflows above 32767.
		/// </summary>
		[DataMember()]
		public virtual int CO_UNIDADE_CORRETORA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_CORRETORA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_ENDERECO_CORRETORA
		{
			 get;
			 set;
		}
	
		/// <summary>
		/// Nullable int here against the envelope's nullable short, so the same cast concern
		/// applies when copying back.
		/// </summary>
		[DataMember()]
		public virtual Nullable<int> CO_UNIDADE_JAD
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_JAD
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_EXPEDICAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_COLETA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual int ST_SITUACAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_AGENDAMENTO
		{
			 get;
			 set;
		}
	
		/// <summary>
		/// Nullable here, unlike the envelope's non-nullable decimal, so copying back needs a null
		/// check or a default.
		/// </summary>
		[DataMember()]
		public virtual Nullable<decimal> CO_USUARIO_RESPONSAVEL
		{
			 get;
			 set;
		}
	
		/// <summary>
		/// Non-nullable, so an entry built without setting it carries DateTime.MinValue.
		/// </summary>
		[DataMember()]
		public virtual System.DateTime DATA_CRIACAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_INCLUSAO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<int> CO_CDC
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<short> CO_UNIDADE_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_UNIDADE_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string DS_ENDERECO_DESTINO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_FIM_COLETA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<int> NU_DIA_ATRASO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_CANCELAMENTO
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual string TX_JUSTIFICATIVA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<bool> BT_JUSTIFICATIVA_ALTERADA
		{
			 get;
			 set;
		}
	
		[DataMember()]
		public virtual Nullable<System.DateTime> DT_ALTERACAO_JUSTIFICATIVA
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
		[DataMember()]
		public virtual TB_COLETA_ENVELOPE TB_COLETA_ENVELOPE
		{
			get
			{
				return _tB_COLETA_ENVELOPE;
			}
			set
			{
				// Assigning the envelope does not set CO_COLETA; set both so they agree.
				if(!ReferenceEquals(_tB_COLETA_ENVELOPE, value))
				{
					_tB_COLETA_ENVELOPE = value;
				}
			}
		}	
		
		#endregion			
	}
}
