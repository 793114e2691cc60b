/*
 * Represents an RL_PROTOCOLO_LEGADO record with FL_LEGADO, ST_TIPO and CO_LEGADO values. It may
 * point to a TB_DOCUMENTOS and a TB_AGRUPADOR through nullable keys and carries creation and
 * removal user and date fields. The CO_DOCUMENTO and CO_GRUPO setters detach the loaded
 * TB_DOCUMENTOS or TB_AGRUPADOR once the key stops matching it. The navigation setters store the
 * object without updating either key, so the pair stays aligned only when changed from the key
 * side.
 */
using System;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(TB_AGRUPADOR)), System.Runtime.Serialization.KnownType(typeof(TB_DOCUMENTOS))]
    public class RL_PROTOCOLO_LEGADO 
    {
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual long CO_SEQ_PROTOCOLO_LEGADO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual byte FL_LEGADO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual byte ST_TIPO {get; set;}
        private long? _cO_DOCUMENTO;
        [System.Runtime.Serialization.DataMember]
    	public virtual long? CO_DOCUMENTO 
        { get 
            { return _cO_DOCUMENTO; } 
            set 
            { 
                // Both sides are nullable, so setting null over null counts as no change and the
                // setter does nothing.
                if(_cO_DOCUMENTO != value) 
                { 
                    // The comparison is lifted over nullable values. With a loaded document whose
                    // CO_SEQ_DOCUMENTO is 5, setting CO_DOCUMENTO to null or to 6 makes the test
                    // true and the document reference is cleared.
                    if(this.TB_DOCUMENTOS != null && this.TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value) 
                    {
                        this.TB_DOCUMENTOS = null; 
                    } 
                    _cO_DOCUMENTO = value; 
                } 
            } 
        }
        private int? _cO_GRUPO;
        [System.Runtime.Serialization.DataMember]
    	public virtual int? CO_GRUPO 
        { get 
            { return _cO_GRUPO; } 
            set 
            { 
                if(_cO_GRUPO != value) 
                { 
                    // Same rule for the group: a loaded TB_AGRUPADOR whose CO_SEQ_GRUPO differs
                    // from the new CO_GRUPO, a new null included, is dropped.
                    if(this.TB_AGRUPADOR != null && this.TB_AGRUPADOR.CO_SEQ_GRUPO != value) 
                    {
                        this.TB_AGRUPADOR = null; 
                    } 
                    _cO_GRUPO = value; 
                } 
            } 
        }
        [System.Runtime.Serialization.DataMember]
    	public virtual int? CO_LEGADO {get; set;}
        /// <summary>
        /// The creation fields are value types and always hold a value, defaults if never set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public virtual decimal CO_USUARIO_CADASTRO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual DateTime DT_CADASTRO {get; set;}
        /// <summary>
        /// The removal user and date are nullable, so either can be empty independently of the
        /// other.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
    	public virtual decimal? CO_USUARIO_REMOCAO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual DateTime? DT_REMOCAO {get; set;}
        private TB_AGRUPADOR _tB_AGRUPADOR;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_AGRUPADOR TB_AGRUPADOR 
        { get 
            { return _tB_AGRUPADOR; } 
            set 
            { 
                if(_tB_AGRUPADOR != value) 
                { 
                    _tB_AGRUPADOR = value; 
                } 
            } 
        }
        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_DOCUMENTOS TB_DOCUMENTOS 
        { get 
            { return _tB_DOCUMENTOS; } 
            set 
            { 
                if(_tB_DOCUMENTOS != value) 
                { 
                    _tB_DOCUMENTOS = value; 
                } 
            } 
        }
    }
}
