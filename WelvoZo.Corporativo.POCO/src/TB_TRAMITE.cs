/*
 * Carries a record linking an origin unit, a destination unit and a sending user, with optional
 * document, MALOTE, group and parent keys. Each key is paired with an optional loaded object of
 * the related type. A key setter clears a loaded object whose own key no longer matches the new
 * value. Assigning a loaded object never rewrites its key, so setting the key after the object
 * keeps the object only when their keys agree. Collection properties create empty lists on first
 * read. NU_FORMATADO, NomeUnidadeOrigem, NomeUnidadeDestino and IsSaida are computed from the
 * other members rather than stored directly.
 */
namespace WelvoZo.Corporativo.POCO {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using WelvoZo.Util.Attributes;
    
    
    /// <summary>
    /// Reference-preserving serialization lets TB_TRAMITE_PAI and TB_TRAMITE_FILHOS point at each
    /// other without endless recursion. The KnownType list names each related type the serializer
    /// may meet in this graph, TB_TRAMITE itself included.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(TA_TRAMITE_CONVERSA))]
    [KnownType(typeof(VW_UNIDADE))]
    [KnownType(typeof(VW_USUARIO))]
    [KnownType(typeof(TB_MALOTES))]
    [KnownType(typeof(TB_TRAMITE))]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(TA_TRAMITE_PESO))]
    [KnownType(typeof(TB_DOCUMENTO_FATURA_NEW))]
    [Serializable()]
    public class TB_TRAMITE {
        
        /// <summary>
        /// Writing these key fields directly skips the check in their property setters that clears
        /// a mismatched loaded object.
        /// </summary>
        private System.Nullable<long> _cO_DOCUMENTO;

        private System.Nullable<int> _cO_MALOTE;

        private System.Nullable<int> _cO_GRUPO;

        private short _cO_UNIDADE_ORIGEM;

        private short _cO_UNIDADE_DESTINO;

        private decimal _cO_USUARIO_ENVIO;

        private System.Nullable<long> _cO_TRAMITE_PAI;

        private System.Collections.Generic.ICollection<TA_TRAMITE_CONVERSA> _tA_TRAMITE_CONVERSA;

        private VW_UNIDADE _vW_UNIDADE_ORIGEM;

        private VW_UNIDADE _vW_UNIDADE_DESTINO;

        private VW_USUARIO _vW_USUARIO;

        private TB_MALOTES _tB_MALOTES;

        private System.Collections.Generic.ICollection<TB_TRAMITE> _tB_TRAMITE_FILHOS;

        private TB_TRAMITE _tB_TRAMITE_PAI;

        private System.Collections.Generic.ICollection<TB_DOCUMENTOS> _tB_DOCUMENTOS_ULTIMO_TRAMITE;

        private TB_DOCUMENTOS _tB_DOCUMENTOS;

        private TB_AGRUPADOR _tB_AGRUPADOR;

        private TA_TRAMITE_PESO _tA_TRAMITE_PESO;

        private System.Collections.Generic.ICollection<TB_DOCUMENTO_FATURA_NEW> _tB_DOCUMENTO_FATURA_NEW;

        private System.Collections.Generic.ICollection<TB_MALOTES> _tB_MALOTES1;

        private System.Collections.Generic.ICollection<TB_AGRUPADOR> _tB_AGRUPADOR1;

        /// <summary>
        /// These private fields carry DataMember, so they are serialized even though the
        /// NomeUnidadeOrigem and NomeUnidadeDestino properties that wrap them are not. The name of
        /// a loaded unit view is never copied into them.
        /// </summary>
        [DataMember()]
        private string nomeUnidadeOrigem;

        [DataMember()]
        private string nomeUnidadeDestino;
        
        [DataMember()]
        [PrimaryKey()]
        public virtual long CO_SEQ_TRAMITE {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Nullable<long> CO_DOCUMENTO {
			get {
				return this._cO_DOCUMENTO;
			}
			set {
                // Value and presence are compared together, so null to 0 counts as a change even
                // though GetValueOrDefault returns 0 for both.
                if (this._cO_DOCUMENTO.GetValueOrDefault() != value.GetValueOrDefault() || this._cO_DOCUMENTO.HasValue != value.HasValue) {
                    if ((this.TB_DOCUMENTOS != null)) {
                        // Example: TB_DOCUMENTOS is loaded with CO_SEQ_DOCUMENTO 10. Setting
                        // CO_DOCUMENTO to 12 detaches the document before 12 is stored, while
                        // setting 10 again leaves both as they are.
                        if ((this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value))
                        {
                            this.TB_DOCUMENTOS = null;
                        }
                    }
                    this._cO_DOCUMENTO = value;
                }
			}
        }
        
        [DataMember()]
        public virtual System.Nullable<int> CO_MALOTE {
			get {
				return this._cO_MALOTE;
			}
			set {
                // This follows the same rule as CO_DOCUMENTO, with TB_MALOTES matched through
                // CO_SEQ_MALOTE.
                if (this._cO_MALOTE.GetValueOrDefault() != value.GetValueOrDefault() || this._cO_MALOTE.HasValue != value.HasValue) {
                    if ((this.TB_MALOTES != null)) {
                        if ((this.TB_MALOTES.CO_SEQ_MALOTE != value))
                        {
                            this.TB_MALOTES = null;
                        }
                    }
                    this._cO_MALOTE = value;
                }
			}
        }
        
        [DataMember()]
        public virtual System.Nullable<int> CO_GRUPO {
			get {
				return this._cO_GRUPO;
			}
			set {
                // This follows the same rule as CO_DOCUMENTO, with TB_AGRUPADOR matched through
                // CO_SEQ_GRUPO. NU_FORMATADO prefers the loaded TB_AGRUPADOR over this key, and
                // this clearing keeps the two in step.
                if (this._cO_GRUPO.GetValueOrDefault() != value.GetValueOrDefault() || this._cO_GRUPO.HasValue != value.HasValue) {
                    if ((this.TB_AGRUPADOR != null)) {
                        if ((this.TB_AGRUPADOR.CO_SEQ_GRUPO != value))
                        {
                            this.TB_AGRUPADOR = null;
                        }
                    }
                    this._cO_GRUPO = value;
                }
			}
        }
        
        [DataMember()]
        public virtual System.DateTime DT_TRAMITE {
            get;
            set;
        }
        
        [DataMember()]
        public virtual string ST_TIPO_ACAO {
            get;
            set;
        }
        
        [DataMember()]
        public virtual short CO_UNIDADE_ORIGEM {
			get {
				return this._cO_UNIDADE_ORIGEM;
			}
			set {
                // The short is not nullable, so a plain inequality check is enough. A new object
                // already holds 0, so setting 0 first does nothing. A loaded origin view is
                // dropped only when its CO_SEQ_UNIDADE differs from the new value.
                if ((this._cO_UNIDADE_ORIGEM != value))
                {
                    if (VW_UNIDADE_ORIGEM != null && VW_UNIDADE_ORIGEM.CO_SEQ_UNIDADE != value)
                        VW_UNIDADE_ORIGEM = null;
                    this._cO_UNIDADE_ORIGEM = value;
                }
			}
        }
        
        [DataMember()]
        public virtual short CO_UNIDADE_DESTINO {
			get {
				return this._cO_UNIDADE_DESTINO;
			}
			set {
                if ((this._cO_UNIDADE_DESTINO != value))
                {
                    // This follows the same rule as the origin unit, applied to
                    // VW_UNIDADE_DESTINO.
                    if (VW_UNIDADE_DESTINO != null &&  VW_UNIDADE_DESTINO.CO_SEQ_UNIDADE != value)
                        VW_UNIDADE_DESTINO = null;

                    this._cO_UNIDADE_DESTINO = value;
                }
			}
        }
        
        [DataMember()]
        public virtual decimal CO_USUARIO_ENVIO {
			get {
				return this._cO_USUARIO_ENVIO;
			}
			set {
                if ((this._cO_USUARIO_ENVIO != value))
                {
                    // The decimal key is checked against VW_USUARIO.CO_SEQ_USUARIO. A loaded user
                    // with a different key is dropped before the new key is stored.
                    if (this.VW_USUARIO != null && this.VW_USUARIO.CO_SEQ_USUARIO != value)
                        this.VW_USUARIO = null;
                    this._cO_USUARIO_ENVIO = value;
                }
			}
        }
        
        [DataMember()]
        public virtual bool ST_ULTIMO_TRAMITE {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Nullable<System.DateTime> DT_ST_TRAMITE {
            get;
            set;
        }
        
        [DataMember()]
        public virtual bool ST_ACOMPANHAMENTO {
            get;
            set;
        }
        
        [DataMember()]
        public virtual byte ST_TRAMITE {
            get;
            set;
        }
        
        [DataMember()]
        public virtual System.Nullable<long> CO_TRAMITE_PAI {
			get {
				return this._cO_TRAMITE_PAI;
			}
			set {
                // Example: a loaded parent has CO_SEQ_TRAMITE 40. Changing CO_TRAMITE_PAI to 41
                // detaches that parent, but neither side's TB_TRAMITE_FILHOS is updated here.
                if ((this._cO_TRAMITE_PAI.GetValueOrDefault() != value.GetValueOrDefault() || this._cO_TRAMITE_PAI.HasValue != value.HasValue))
                {
                    if ((this.TB_TRAMITE_PAI != null) 
                                && (this.TB_TRAMITE_PAI.CO_SEQ_TRAMITE != value))
                    {
                        this.TB_TRAMITE_PAI = null;
                    }
                    this._cO_TRAMITE_PAI = value;
                }
			}
        }

        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TA_TRAMITE_CONVERSA> TA_TRAMITE_CONVERSA {
			get {
				// The getter never returns null. A missing or null-assigned list is replaced by a
				// new empty List when first read.
				if ((this._tA_TRAMITE_CONVERSA == null)) {
					this._tA_TRAMITE_CONVERSA = new System.Collections.Generic.List<TA_TRAMITE_CONVERSA>();
				}
				return this._tA_TRAMITE_CONVERSA;
			}
			set {
                if ((this._tA_TRAMITE_CONVERSA != value))
                {
                    this._tA_TRAMITE_CONVERSA = value;
				}
			}
        }

        [DataMember()]
        public virtual VW_UNIDADE VW_UNIDADE_ORIGEM {
			get {
				return this._vW_UNIDADE_ORIGEM;
			}
			set {
				// Assigning a unit view leaves CO_UNIDADE_ORIGEM untouched, so the key and the
				// view can disagree until the key is set again.
				if ((this._vW_UNIDADE_ORIGEM != value)) {
					this._vW_UNIDADE_ORIGEM = value;
				}
			}
        }
        
        [DataMember()]
        public virtual VW_UNIDADE VW_UNIDADE_DESTINO {
			get {
				return this._vW_UNIDADE_DESTINO;
			}
			set {
				if ((this._vW_UNIDADE_DESTINO != value)) {
					this._vW_UNIDADE_DESTINO = value;
				}
			}
        }
        
        [DataMember()]
        public virtual VW_USUARIO VW_USUARIO {
			get {
				return this._vW_USUARIO;
			}
			set {
				if ((this._vW_USUARIO != value)) {
					this._vW_USUARIO = value;
				}
			}
        }
        
        [DataMember()]
        public virtual TB_MALOTES TB_MALOTES {
			get {
				return this._tB_MALOTES;
			}
			set {
				if ((this._tB_MALOTES != value)) {
					this._tB_MALOTES = value;
				}
			}
        }
        
        /// <summary>
        /// The child records are not linked to their members' CO_TRAMITE_PAI by this class. Adding
        /// a child here sets neither the child's parent key nor its TB_TRAMITE_PAI.
        /// </summary>
        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TB_TRAMITE> TB_TRAMITE_FILHOS {
			get {
				if ((this._tB_TRAMITE_FILHOS == null)) {
					this._tB_TRAMITE_FILHOS = new System.Collections.Generic.List<TB_TRAMITE>();
				}
				return this._tB_TRAMITE_FILHOS;
			}
			set {
				if ((this._tB_TRAMITE_FILHOS != value)) {
					this._tB_TRAMITE_FILHOS = value;
				}
			}
        }
        
        /// <summary>
        /// Assigning a parent does not change CO_TRAMITE_PAI. Only the key setter reconciles the
        /// two, by clearing this reference on a mismatch.
        /// </summary>
        [DataMember()]
        public virtual TB_TRAMITE TB_TRAMITE_PAI {
			get {
				return this._tB_TRAMITE_PAI;
			}
			set {
				if ((this._tB_TRAMITE_PAI != value)) {
					this._tB_TRAMITE_PAI = value;
				}
			}
        }

        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TB_DOCUMENTOS> TB_DOCUMENTOS_ULTIMO_TRAMITE {
			get {
				if ((this._tB_DOCUMENTOS_ULTIMO_TRAMITE == null)) {
					this._tB_DOCUMENTOS_ULTIMO_TRAMITE = new System.Collections.Generic.List<TB_DOCUMENTOS>();
				}
				return this._tB_DOCUMENTOS_ULTIMO_TRAMITE;
			}
			set {
				if ((this._tB_DOCUMENTOS_ULTIMO_TRAMITE != value)) {
					this._tB_DOCUMENTOS_ULTIMO_TRAMITE = value;
				}
			}
        }
        
        /// <summary>
        /// NU_FORMATADO checks CO_DOCUMENTO first, not this object, so the document number appears
        /// even when no document is loaded.
        /// </summary>
        [DataMember()]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS {
			get {
				return this._tB_DOCUMENTOS;
			}
			set {
				if ((this._tB_DOCUMENTOS != value)) {
					this._tB_DOCUMENTOS = value;
				}
			}
        }
        
        [DataMember()]
        public virtual TB_AGRUPADOR TB_AGRUPADOR {
			get {
				return this._tB_AGRUPADOR;
			}
			set {
				if ((this._tB_AGRUPADOR != value)) {
					this._tB_AGRUPADOR = value;
				}
			}
        }
        
        [DataMember()]
        public virtual TA_TRAMITE_PESO TA_TRAMITE_PESO {
			get {
				return this._tA_TRAMITE_PESO;
			}
			set {
				if ((this._tA_TRAMITE_PESO != value)) {
					this._tA_TRAMITE_PESO = value;
				}
			}
        }
        
        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TB_DOCUMENTO_FATURA_NEW> TB_DOCUMENTO_FATURA_NEW {
			get {
				if ((this._tB_DOCUMENTO_FATURA_NEW == null)) {
					this._tB_DOCUMENTO_FATURA_NEW = new System.Collections.Generic.List<TB_DOCUMENTO_FATURA_NEW>();
				}
				return this._tB_DOCUMENTO_FATURA_NEW;
			}
			set {
				if ((this._tB_DOCUMENTO_FATURA_NEW != value)) {
					this._tB_DOCUMENTO_FATURA_NEW = value;
				}
			}
        }

        /// <summary>
        /// This collection is separate from the single TB_MALOTES reference tied to CO_MALOTE. Like
        /// the other collections, it is created empty on first read.
        /// </summary>
        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TB_MALOTES> TB_MALOTES1 {
			get {
				if ((this._tB_MALOTES1 == null)) {
					this._tB_MALOTES1 = new System.Collections.Generic.List<TB_MALOTES>();
				}
				return this._tB_MALOTES1;
			}
			set {
				if ((this._tB_MALOTES1 != value)) {
					this._tB_MALOTES1 = value;
				}
			}
        }

        /// <summary>
        /// This collection is separate from the single TB_AGRUPADOR reference that NU_FORMATADO and
        /// CO_GRUPO use.
        /// </summary>
        [DataMember()]
        public virtual System.Collections.Generic.ICollection<TB_AGRUPADOR> TB_AGRUPADOR1 {
			get {
				if ((this._tB_AGRUPADOR1 == null)) {
					this._tB_AGRUPADOR1 = new System.Collections.Generic.List<TB_AGRUPADOR>();
				}
				return this._tB_AGRUPADOR1;
			}
			set {
				if ((this._tB_AGRUPADOR1 != value)) {
					this._tB_AGRUPADOR1 = value;
				}
			}
        }

        /// <summary>
        /// IsEntrada and the members after it are not virtual, unlike the keyed and related members
        /// above.
        /// </summary>
        [DataMember()]
        public bool IsEntrada { get; set; }
        /// <summary>
        /// IsSaida is always the inverse of IsEntrada. The empty setter discards anything assigned
        /// to it, including a deserialized value.
        /// </summary>
        [DataMember()]
        public bool IsSaida { get { return !IsEntrada; } set { } }
        [DataMember()]
        public int QtdeMsgNaoLida { get; set; }
        [DataMember()]
        public DateTime DT_FINAL_CONSULTA { get; set; }

        private string _nuFormatado = string.Empty;

        /// <summary>
        /// The number is chosen in a fixed order: the document key first, then a loaded group, then
        /// the group key, else an empty string. Example: with CO_DOCUMENTO 10 and CO_GRUPO 3 both
        /// set, the document's number is returned and the group is ignored.
        /// </summary>
        [DataMember()]
        public string NU_FORMATADO
        {
            get
            {
                if (CO_DOCUMENTO.HasValue)
                {
                    // A temporary TB_DOCUMENTOS holding only the key is built to read
                    // NUMERO_FORMATADO, so no loaded document is needed.
                    return new TB_DOCUMENTOS { CO_SEQ_DOCUMENTO = CO_DOCUMENTO.Value }.NUMERO_FORMATADO;
                }
                else if (this.TB_AGRUPADOR != null)
                {
                    return this.TB_AGRUPADOR.NUMERO_FORMATADO;
                }
                else if (CO_GRUPO.HasValue)
                {
                    // A temporary TB_AGRUPADOR holding only CO_SEQ_GRUPO is built in the same way
                    // when no group object is loaded.
                    return new TB_AGRUPADOR { CO_SEQ_GRUPO = CO_GRUPO.Value }.NUMERO_FORMATADO;
                }
                return string.Empty;
            }
            set { _nuFormatado = value; }
        }

        public string NomeUnidadeOrigem
        {
            // A loaded origin view's DS_NOME_UNIDADE takes precedence. The stored string is
            // returned only when no view is loaded, so a name set while a view is present stays
            // hidden.
            get {
                if (VW_UNIDADE_ORIGEM != null)
                    return VW_UNIDADE_ORIGEM.DS_NOME_UNIDADE;
                return nomeUnidadeOrigem; 
            }
            set { nomeUnidadeOrigem = value; }
        }

        public string NomeUnidadeDestino
        {
            // The same precedence applies to the destination: a loaded VW_UNIDADE_DESTINO wins
            // over the stored nomeUnidadeDestino.
            get {
                if (VW_UNIDADE_DESTINO != null)
                    return VW_UNIDADE_DESTINO.DS_NOME_UNIDADE;
                return nomeUnidadeDestino; 
            }
            set { nomeUnidadeDestino = value; }
        }

        [DataMember()]
        public string QtdeImagens { get; set; }

        [DataMember()]
        public bool IsTramiteRota { get; set; }
    }
}
