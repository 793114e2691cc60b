/*
 * Links an RL_PRODUTO_TIPODOCUMENTO to a TB_GRUPO_DADOS, adding a description, the flags
 * ST_REPETIR, ST_CONTRATADO and ST_OBRIGATORIO, and the creating user and date. It implements
 * IRLGrupoDados, exposing CO_SEQ_PTD_GRUPO_DADOS as ChavePrimaria. Three key setters,
 * CO_PRODUTO_TIPODOC, CO_GRUPO_DADOS and CO_USUARIO_CADASTRO, each clear their loaded counterpart:
 * RL_PRODUTO_TIPODOCUMENTO, TB_GRUPO_DADOS or VW_USUARIO. This happens when the counterpart's key
 * no longer equals the new value, so no object with an outdated key is kept beside a changed one.
 */
using System;
using WelvoZo.Util.Attributes;
using WelvoZo.Corporativo.POCO.Interfaces;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable, System.Runtime.Serialization.DataContract(IsReference = true), System.Runtime.Serialization.KnownType(typeof(TB_GRUPO_DADOS)), System.Runtime.Serialization.KnownType(typeof(RL_PRODUTO_TIPODOCUMENTO)), System.Runtime.Serialization.KnownType(typeof(VW_USUARIO))]
    public class RL_PTD_GRUPO_DADOS : IRLGrupoDados
    {
        [PrimaryKey, System.Runtime.Serialization.DataMember]
    	public virtual int CO_SEQ_PTD_GRUPO_DADOS {get; set;}
        private int? _cO_PRODUTO_TIPODOC;
        [System.Runtime.Serialization.DataMember]
    	public virtual int? CO_PRODUTO_TIPODOC 
        { get 
            { return _cO_PRODUTO_TIPODOC; } 
            set 
            { 
                // The key is nullable, and null differs from any number. Setting it to null while
                // an RL_PRODUTO_TIPODOCUMENTO is loaded therefore clears that reference.
                if(_cO_PRODUTO_TIPODOC != value) 
                { 
                    if(this.RL_PRODUTO_TIPODOCUMENTO != null && this.RL_PRODUTO_TIPODOCUMENTO.CO_SEQ_PRODUTO_TIPODOC != value) 
                    {
                        this.RL_PRODUTO_TIPODOCUMENTO = null; 
                    } 
                    _cO_PRODUTO_TIPODOC = value; 
                } 
            } 
        }
        private int _cO_GRUPO_DADOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual int CO_GRUPO_DADOS 
        { get 
            { return _cO_GRUPO_DADOS; } 
            set 
            { 
                if(_cO_GRUPO_DADOS != value) 
                { 
                    // Example: TB_GRUPO_DADOS is loaded with CO_SEQ_GRUPO_DADOS 3. Setting
                    // CO_GRUPO_DADOS to 3 keeps it, while setting 4 nulls it and then stores 4.
                    if(this.TB_GRUPO_DADOS != null && this.TB_GRUPO_DADOS.CO_SEQ_GRUPO_DADOS != value) 
                    {
                        this.TB_GRUPO_DADOS = null; 
                    } 
                    _cO_GRUPO_DADOS = value; 
                } 
            } 
        }
        [System.Runtime.Serialization.DataMember]
    	public virtual string DS_PTD_GRUPO_DADOS {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_REPETIR {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual DateTime DT_CADASTRO {get; set;}
        private decimal _cO_USUARIO_CADASTRO;
        [System.Runtime.Serialization.DataMember]
    	public virtual decimal CO_USUARIO_CADASTRO 
        { get 
            { return _cO_USUARIO_CADASTRO; } 
            set 
            { 
                if(_cO_USUARIO_CADASTRO != value) 
                { 
                    // The decimal user key is compared with VW_USUARIO.CO_SEQ_USUARIO, and a
                    // mismatch detaches the loaded user row.
                    if(this.VW_USUARIO != null && this.VW_USUARIO.CO_SEQ_USUARIO != value) 
                    {
                        this.VW_USUARIO = null; 
                    } 
                    _cO_USUARIO_CADASTRO = value; 
                } 
            } 
        }
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_CONTRATADO {get; set;}
        [System.Runtime.Serialization.DataMember]
    	public virtual bool ST_OBRIGATORIO {get; set;}
        /// <summary>
        /// This and the navigation setters below store the new object only when it differs from the
        /// current one. They leave the matching key field untouched.
        /// </summary>
        private TB_GRUPO_DADOS _tB_GRUPO_DADOS;
        [System.Runtime.Serialization.DataMember]
    	public virtual TB_GRUPO_DADOS TB_GRUPO_DADOS 
        { get 
            { return _tB_GRUPO_DADOS; } 
            set 
            { 
                if(_tB_GRUPO_DADOS != value) 
                { 
                    _tB_GRUPO_DADOS = value; 
                } 
            } 
        }
        private RL_PRODUTO_TIPODOCUMENTO _rL_PRODUTO_TIPODOCUMENTO;
        [System.Runtime.Serialization.DataMember]
    	public virtual RL_PRODUTO_TIPODOCUMENTO RL_PRODUTO_TIPODOCUMENTO 
        { get 
            { return _rL_PRODUTO_TIPODOCUMENTO; } 
            set 
            { 
                if(_rL_PRODUTO_TIPODOCUMENTO != value) 
                { 
                    _rL_PRODUTO_TIPODOCUMENTO = value; 
                } 
            } 
        }
        private VW_USUARIO _vW_USUARIO;
        [System.Runtime.Serialization.DataMember]
    	public virtual VW_USUARIO VW_USUARIO 
        { get 
            { return _vW_USUARIO; } 
            set 
            { 
                if(_vW_USUARIO != value) 
                { 
                    _vW_USUARIO = value; 
                } 
            } 
        }
    	/// <summary>
    	/// ChavePrimaria has no DataMember attribute, so the data contract serializer leaves it
    	/// out. Reading or writing it goes straight to CO_SEQ_PTD_GRUPO_DADOS.
    	/// </summary>
    	public int ChavePrimaria { get { return CO_SEQ_PTD_GRUPO_DADOS; } set { CO_SEQ_PTD_GRUPO_DADOS = value; } }
    }
}
