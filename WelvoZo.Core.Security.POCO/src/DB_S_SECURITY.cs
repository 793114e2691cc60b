/*
 * Maps database tables and three stored functions onto objects through the Entity Framework
 * ObjectContext API, and keeps linked objects consistent in memory while callers edit them.
 * DB_S_SECURITYEntities is the unit of work: each ObjectSet property is built on first read and
 * then reused, and each function-import method wraps its arguments in ObjectParameter values
 * before calling ExecuteFunction. Each of the three link entities holds a key property and a
 * navigation reference for every association. Setting the reference moves the entity between the
 * inverse collections and copies the key. Setting a key that no longer matches the attached object
 * drops the reference. FixupCollection is an ObservableCollection that ignores duplicate inserts
 * and clears item by item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Runtime.Serialization;

namespace WelvoZo.Core.Security.POCO
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class DB_S_SECURITYEntities : ObjectContext
    {
        /// <summary>
        /// Both constants repeat the literals that the constructors pass to the base class. The
        /// constructors use the literals, not these constants, so editing a value here leaves the
        /// constructors unchanged. The "name=" form makes Entity Framework look up a named
        /// connection string in the application configuration. The container name selects the
        /// entity container that the set names and function-import names below refer to.
        /// </summary>
        public const string ConnectionString = "name=DB_S_SECURITYEntities";
        public const string ContainerName = "DB_S_SECURITYEntities";

        #region Constructors
    
        /// <summary>
        /// Initializes a new DB_S_SECURITYEntities object using the connection string found in the 'DB_S_SECURITYEntities' section of the application configuration file.
        /// </summary>
        public DB_S_SECURITYEntities() : base(@"name=DB_S_SECURITYEntities", @"DB_S_SECURITYEntities")
        {
    		// Lazy loading lets an unloaded virtual navigation property be fetched from the
    		// database on first read instead of staying null. Each of the three constructors sets
    		// it, so a context behaves the same whichever constructor built it.
    		this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DB_S_SECURITYEntities object.
        /// </summary>
        public DB_S_SECURITYEntities(string connectionString) : base(connectionString, @"DB_S_SECURITYEntities")
        {
    		// The argument is passed through as is, so it may be a full entity connection string
    		// or another "name=" reference. The container name stays fixed either way.
    		this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new DB_S_SECURITYEntities object.
        /// </summary>
        public DB_S_SECURITYEntities(EntityConnection connection) : base(connection, @"DB_S_SECURITYEntities")
        {
    		// The context works over the caller's EntityConnection. The fixed container name is
    		// looked up in the metadata that this connection carries.
    		this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties

        /// <summary>
        /// Backing field for the cached set. It stays null until the property is first read.
        /// </summary>
        private ObjectSet<RL_PERFIL_MENU> _rL_PERFIL_MENU;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RL_PERFIL_MENU> RL_PERFIL_MENU
        {
            // The set is created on the first read, and the same instance is returned after that.
            // The string must equal an entity set name in the DB_S_SECURITYEntities container, or
            // CreateObjectSet throws. Every ObjectSet property in this region follows the same
            // pattern with its own field and set name.
            get { return  _rL_PERFIL_MENU  ?? (_rL_PERFIL_MENU  = CreateObjectSet<RL_PERFIL_MENU>("RL_PERFIL_MENU")); }
        }

        private ObjectSet<RL_TBPERFIL_TBRECURSO> _rL_TBPERFIL_TBRECURSO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RL_TBPERFIL_TBRECURSO> RL_TBPERFIL_TBRECURSO
        {
            get { return  _rL_TBPERFIL_TBRECURSO  ?? (_rL_TBPERFIL_TBRECURSO  = CreateObjectSet<RL_TBPERFIL_TBRECURSO>("RL_TBPERFIL_TBRECURSO")); }
        }

        private ObjectSet<TB_MENU> _tB_MENU;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_MENU> TB_MENU
        {
            get { return  _tB_MENU  ?? (_tB_MENU  = CreateObjectSet<TB_MENU>("TB_MENU")); }
        }

        private ObjectSet<TB_RECURSO> _tB_RECURSO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_RECURSO> TB_RECURSO
        {
            get { return  _tB_RECURSO  ?? (_tB_RECURSO  = CreateObjectSet<TB_RECURSO>("TB_RECURSO")); }
        }

        private ObjectSet<TB_SISTEMA> _tB_SISTEMA;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_SISTEMA> TB_SISTEMA
        {
            get { return  _tB_SISTEMA  ?? (_tB_SISTEMA  = CreateObjectSet<TB_SISTEMA>("TB_SISTEMA")); }
        }

        private ObjectSet<TB_SITUACAO_USUARIO> _tB_SITUACAO_USUARIO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_SITUACAO_USUARIO> TB_SITUACAO_USUARIO
        {
            get { return  _tB_SITUACAO_USUARIO  ?? (_tB_SITUACAO_USUARIO  = CreateObjectSet<TB_SITUACAO_USUARIO>("TB_SITUACAO_USUARIO")); }
        }

        private ObjectSet<TB_TIPO_RECURSO> _tB_TIPO_RECURSO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_TIPO_RECURSO> TB_TIPO_RECURSO
        {
            get { return  _tB_TIPO_RECURSO  ?? (_tB_TIPO_RECURSO  = CreateObjectSet<TB_TIPO_RECURSO>("TB_TIPO_RECURSO")); }
        }

        private ObjectSet<TB_LOG_ACAO> _tB_LOG_ACAO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_LOG_ACAO> TB_LOG_ACAO
        {
            get { return  _tB_LOG_ACAO  ?? (_tB_LOG_ACAO  = CreateObjectSet<TB_LOG_ACAO>("TB_LOG_ACAO")); }
        }

        private ObjectSet<TB_EXCECAO> _tB_EXCECAO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_EXCECAO> TB_EXCECAO
        {
            get { return  _tB_EXCECAO  ?? (_tB_EXCECAO  = CreateObjectSet<TB_EXCECAO>("TB_EXCECAO")); }
        }

        private ObjectSet<TB_USUARIO> _tB_USUARIO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_USUARIO> TB_USUARIO
        {
            // sp_UsuariosPorSistema also materializes this entity type. With the default merge
            // option, those rows are attached to the same context as entities read through this
            // set.
            get { return  _tB_USUARIO  ?? (_tB_USUARIO  = CreateObjectSet<TB_USUARIO>("TB_USUARIO")); }
        }

        private ObjectSet<TB_PERFIL> _tB_PERFIL;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_PERFIL> TB_PERFIL
        {
            get { return  _tB_PERFIL  ?? (_tB_PERFIL  = CreateObjectSet<TB_PERFIL>("TB_PERFIL")); }
        }

        private ObjectSet<RL_TBPERFIL_TBUSUARIO> _rL_TBPERFIL_TBUSUARIO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RL_TBPERFIL_TBUSUARIO> RL_TBPERFIL_TBUSUARIO
        {
            // Instances of RL_TBPERFIL_TBUSUARIO point at TB_USUARIO through three separate
            // references, each with its own key property and its own inverse collection, as the
            // entity class below shows.
            get { return  _rL_TBPERFIL_TBUSUARIO  ?? (_rL_TBPERFIL_TBUSUARIO  = CreateObjectSet<RL_TBPERFIL_TBUSUARIO>("RL_TBPERFIL_TBUSUARIO")); }
        }

        private ObjectSet<TB_USUARIO_ANTIGO> _tB_USUARIO_ANTIGO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_USUARIO_ANTIGO> TB_USUARIO_ANTIGO
        {
            // Rows returned by sp_Valida_Senha are materialized as this same entity type.
            get { return  _tB_USUARIO_ANTIGO  ?? (_tB_USUARIO_ANTIGO  = CreateObjectSet<TB_USUARIO_ANTIGO>("TB_USUARIO_ANTIGO")); }
        }

        private ObjectSet<RL_USUARIO_UNIDADE> _rL_USUARIO_UNIDADE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RL_USUARIO_UNIDADE> RL_USUARIO_UNIDADE
        {
            get { return  _rL_USUARIO_UNIDADE  ?? (_rL_USUARIO_UNIDADE  = CreateObjectSet<RL_USUARIO_UNIDADE>("RL_USUARIO_UNIDADE")); }
        }

        private ObjectSet<RL_PERFIL_USUARIOCHEFE> _rL_PERFIL_USUARIOCHEFE;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<RL_PERFIL_USUARIOCHEFE> RL_PERFIL_USUARIOCHEFE
        {
            get { return  _rL_PERFIL_USUARIOCHEFE  ?? (_rL_PERFIL_USUARIOCHEFE  = CreateObjectSet<RL_PERFIL_USUARIOCHEFE>("RL_PERFIL_USUARIOCHEFE")); }
        }

        private ObjectSet<TB_AREA> _tB_AREA;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_AREA> TB_AREA
        {
            get { return  _tB_AREA  ?? (_tB_AREA  = CreateObjectSet<TB_AREA>("TB_AREA")); }
        }

        private ObjectSet<TB_CARGO> _tB_CARGO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_CARGO> TB_CARGO
        {
            get { return  _tB_CARGO  ?? (_tB_CARGO  = CreateObjectSet<TB_CARGO>("TB_CARGO")); }
        }

        private ObjectSet<TB_EMPRESA> _tB_EMPRESA;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_EMPRESA> TB_EMPRESA
        {
            get { return  _tB_EMPRESA  ?? (_tB_EMPRESA  = CreateObjectSet<TB_EMPRESA>("TB_EMPRESA")); }
        }

        private ObjectSet<TB_FILA_EMAIL> _tB_FILA_EMAIL;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_FILA_EMAIL> TB_FILA_EMAIL
        {
            get { return  _tB_FILA_EMAIL  ?? (_tB_FILA_EMAIL  = CreateObjectSet<TB_FILA_EMAIL>("TB_FILA_EMAIL")); }
        }

        private ObjectSet<TB_FILA_EMAIL_HISTORICO> _tB_FILA_EMAIL_HISTORICO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_FILA_EMAIL_HISTORICO> TB_FILA_EMAIL_HISTORICO
        {
            get { return  _tB_FILA_EMAIL_HISTORICO  ?? (_tB_FILA_EMAIL_HISTORICO  = CreateObjectSet<TB_FILA_EMAIL_HISTORICO>("TB_FILA_EMAIL_HISTORICO")); }
        }

        private ObjectSet<TB_EMAIL_ANEXO> _tB_EMAIL_ANEXO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_EMAIL_ANEXO> TB_EMAIL_ANEXO
        {
            get { return  _tB_EMAIL_ANEXO  ?? (_tB_EMAIL_ANEXO  = CreateObjectSet<TB_EMAIL_ANEXO>("TB_EMAIL_ANEXO")); }
        }

        private ObjectSet<TB_ARQUIVO> _tB_ARQUIVO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_ARQUIVO> TB_ARQUIVO
        {
            get { return  _tB_ARQUIVO  ?? (_tB_ARQUIVO  = CreateObjectSet<TB_ARQUIVO>("TB_ARQUIVO")); }
        }

        private ObjectSet<TB_DOMINIO> _tB_DOMINIO;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_DOMINIO> TB_DOMINIO
        {
            get { return  _tB_DOMINIO  ?? (_tB_DOMINIO  = CreateObjectSet<TB_DOMINIO>("TB_DOMINIO")); }
        }

        #endregion

        #region Function Imports
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<TB_USUARIO_ANTIGO> sp_Valida_Senha(string noUsuario, string noSenha)
        {
    
    
            // ObjectParameter's value constructor infers the type from the value and rejects null,
            // so a null argument goes through the typed constructor instead. The parameter then
            // still exists with type string but carries no value, and the function receives a
            // database null.
            ObjectParameter noUsuarioParameter;
            if (noUsuario != null)
            {
                noUsuarioParameter = new ObjectParameter("noUsuario", noUsuario);
            }
            else
            {
                noUsuarioParameter = new ObjectParameter("noUsuario", typeof(string));
            }
    
            ObjectParameter noSenhaParameter;
            if (noSenha != null)
            {
                noSenhaParameter = new ObjectParameter("noSenha", noSenha);
            }
            else
            {
                noSenhaParameter = new ObjectParameter("noSenha", typeof(string));
            }
    
            // The function-import name and the parameter names noUsuario and noSenha are matched
            // against those declared in the container. The returned ObjectResult can be enumerated
            // only once, so a caller that needs the rows twice has to copy them into a list first.
            return base.ExecuteFunction<TB_USUARIO_ANTIGO>("sp_Valida_Senha", noUsuarioParameter, noSenhaParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<TB_USUARIO> sp_UsuariosPorSistema(Nullable<int> codSistema)
        {
    
    
            ObjectParameter codSistemaParameter;
            // HasValue picks between a parameter that carries the number and an int-typed
            // parameter with no value. For example, codSistema = 3 sends 3, while a null
            // codSistema sends a database null rather than 0.
            if (codSistema.HasValue)
            {
                codSistemaParameter = new ObjectParameter("codSistema", codSistema);
            }
            else
            {
                codSistemaParameter = new ObjectParameter("codSistema", typeof(int));
            }
    
            return base.ExecuteFunction<TB_USUARIO>("sp_UsuariosPorSistema", codSistemaParameter);
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectResult<sp_UsuariosProtocolo_Result> sp_UsuariosProtocolo(Nullable<global::System.DateTime> dtInicio, Nullable<global::System.DateTime> dtFim)
        {
    
    
            // The names handed to Entity Framework are DtInicio and DtFim, with capital letters,
            // and these names, not the C# argument names, are what the call binds by. Each bound
            // is handled on its own, so one date can be supplied while the other is sent as null.
            ObjectParameter dtInicioParameter;
            if (dtInicio.HasValue)
            {
                dtInicioParameter = new ObjectParameter("DtInicio", dtInicio);
            }
            else
            {
                dtInicioParameter = new ObjectParameter("DtInicio", typeof(global::System.DateTime));
            }
    
            ObjectParameter dtFimParameter;
            if (dtFim.HasValue)
            {
                dtFimParameter = new ObjectParameter("DtFim", dtFim);
            }
            else
            {
                dtFimParameter = new ObjectParameter("DtFim", typeof(global::System.DateTime));
            }
    
            // Results are shaped as sp_UsuariosProtocolo_Result objects, the non-entity type
            // declared further down. As that type has no key, the context does not track the
            // returned objects.
            return base.ExecuteFunction<sp_UsuariosProtocolo_Result>("sp_UsuariosProtocolo", dtInicioParameter, dtFimParameter);
        }
        #endregion
    }

    #endregion

    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_RECURSO))]
    [KnownType(typeof(TB_PERFIL))]
    public class RL_TBPERFIL_TBRECURSO
    {
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_RECURSO TB_RECURSO
        {
            // DataContract with IsReference=true writes an object reached twice in the graph only
            // once and refers back to it afterwards, which lets graphs with back references
            // serialize without endless recursion. The KnownType attributes allow TB_RECURSO and
            // TB_PERFIL instances to be deserialized through these properties.
            get { return _tB_RECURSO; }
            set
            {
                // ReferenceEquals stops a reassignment of the same object, or of null over null,
                // from running the fixup again. Otherwise the old reference is saved before the
                // field changes, so the fixup can take this entity out of the old object's
                // collection. The field must already hold the new value when FixupTB_RECURSO runs,
                // because the fixup reads this.TB_RECURSO.
                if (!ReferenceEquals(_tB_RECURSO, value))
                {
                    var previousValue = _tB_RECURSO;
                    _tB_RECURSO = value;
                    FixupTB_RECURSO(previousValue);
                }
            }
        }
        private TB_RECURSO _tB_RECURSO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_PERFIL TB_PERFIL
        {
            get { return _tB_PERFIL; }
            set
            {
                // Same pattern as TB_RECURSO: identical assignments are ignored, and the old value
                // is handed to FixupTB_PERFIL after the field is updated.
                if (!ReferenceEquals(_tB_PERFIL, value))
                {
                    var previousValue = _tB_PERFIL;
                    _tB_PERFIL = value;
                    FixupTB_PERFIL(previousValue);
                }
            }
        }
        private TB_PERFIL _tB_PERFIL;

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual int CO_PERFIL
        {
            get
            {
                return _cO_PERFIL;
            }
            set
            {
                if (_cO_PERFIL != value)
                {
                    // A key that differs from the attached TB_PERFIL's CO_SEQ_PERFIL breaks the
                    // link. The reference is set to null first, which runs FixupTB_PERFIL and
                    // removes this entity from that object's collection, and only then is the new
                    // key stored. Example: with TB_PERFIL at CO_SEQ_PERFIL 5 and CO_PERFIL 5,
                    // setting CO_PERFIL to 9 drops the reference and leaves CO_PERFIL at 9.
                    // Setting it to 5 again does nothing.
                    if (this.TB_PERFIL != null && this.TB_PERFIL.CO_SEQ_PERFIL != value)
                    {
                        this.TB_PERFIL = null;
                    }
                    _cO_PERFIL = value;
                }
            }
        }
        private int _cO_PERFIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual decimal CO_RECURSO
        {
            get
            {
                return _cO_RECURSO;
            }
            set
            {
                if (_cO_RECURSO != value)
                {
                    // Same rule for the decimal key. The reference survives only when its
                    // CO_SEQ_RECURSO equals the new value under decimal equality, so 7 and 7.0
                    // count as the same key.
                    if (this.TB_RECURSO != null && this.TB_RECURSO.CO_SEQ_RECURSO != value)
                    {
                        this.TB_RECURSO = null;
                    }
                    _cO_RECURSO = value;
                }
            }
        }
        private decimal _cO_RECURSO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual short ST_CRUD
        {
            // Plain column. No navigation property depends on it, so setting it runs no fixup.
            get;
            set;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends in step after TB_RECURSO changes. This entity leaves previousValue's
        /// RL_TBPERFIL_TBRECURSO collection, joins the new object's collection if it is not there
        /// yet, and takes the new object's CO_SEQ_RECURSO as CO_RECURSO. The Contains checks
        /// prevent duplicate entries and let the fixup run again without effect. When the reference
        /// becomes null, CO_RECURSO keeps its old value, since a decimal key has no empty state.
        /// </summary>
        private void FixupTB_RECURSO(TB_RECURSO previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBRECURSO.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBRECURSO.Remove(this);
            }
    
            if (this.TB_RECURSO != null)
            {
                if (!this.TB_RECURSO.RL_TBPERFIL_TBRECURSO.Contains(this))
                {
                    this.TB_RECURSO.RL_TBPERFIL_TBRECURSO.Add(this);
                }
                // By the time the CO_RECURSO setter is reached, TB_RECURSO already points at the
                // new object, so the setter's mismatch test passes and the reference is kept.
                // Example: assigning a TB_RECURSO whose CO_SEQ_RECURSO is 7 to an entity with
                // CO_RECURSO 3 moves the entity between the two collections and ends with
                // CO_RECURSO 7.
                if (CO_RECURSO != this.TB_RECURSO.CO_SEQ_RECURSO)
                {
                    CO_RECURSO = this.TB_RECURSO.CO_SEQ_RECURSO;
                }
            }
        }
    
        /// <summary>
        /// Mirror of FixupTB_RECURSO for TB_PERFIL. The RL_TBPERFIL_TBRECURSO collections of the
        /// old and new TB_PERFIL objects are updated, CO_PERFIL is copied from CO_SEQ_PERFIL, and a
        /// null reference leaves CO_PERFIL unchanged.
        /// </summary>
        private void FixupTB_PERFIL(TB_PERFIL previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBRECURSO.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBRECURSO.Remove(this);
            }
    
            if (this.TB_PERFIL != null)
            {
                if (!this.TB_PERFIL.RL_TBPERFIL_TBRECURSO.Contains(this))
                {
                    this.TB_PERFIL.RL_TBPERFIL_TBRECURSO.Add(this);
                }
                if (CO_PERFIL != this.TB_PERFIL.CO_SEQ_PERFIL)
                {
                    CO_PERFIL = this.TB_PERFIL.CO_SEQ_PERFIL;
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_PERFIL))]
    [KnownType(typeof(TB_USUARIO))]
    public class RL_TBPERFIL_TBUSUARIO
    {
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_PERFIL TB_PERFIL
        {
            get { return _tB_PERFIL; }
            set
            {
                // Identical assignments are ignored. Otherwise the old TB_PERFIL is passed to
                // FixupTB_PERFIL once the field holds the new one.
                if (!ReferenceEquals(_tB_PERFIL, value))
                {
                    var previousValue = _tB_PERFIL;
                    _tB_PERFIL = value;
                    FixupTB_PERFIL(previousValue);
                }
            }
        }
        private TB_PERFIL _tB_PERFIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_USUARIO TB_USUARIO
        {
            get { return _tB_USUARIO; }
            set
            {
                if (!ReferenceEquals(_tB_USUARIO, value))
                {
                    var previousValue = _tB_USUARIO;
                    _tB_USUARIO = value;
                    FixupTB_USUARIO(previousValue);
                }
            }
        }
        private TB_USUARIO _tB_USUARIO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_USUARIO TB_USUARIO1
        {
            get { return _tB_USUARIO1; }
            set
            {
                // TB_USUARIO1 is tied to the nullable key CO_USUARIO_CADASTROU and to the
                // RL_TBPERFIL_TBUSUARIO1 collection on TB_USUARIO. These are separate from
                // TB_USUARIO and TB_USUARIO2, so one TB_USUARIO object can be attached to this
                // entity in more than one role.
                if (!ReferenceEquals(_tB_USUARIO1, value))
                {
                    var previousValue = _tB_USUARIO1;
                    _tB_USUARIO1 = value;
                    FixupTB_USUARIO1(previousValue);
                }
            }
        }
        private TB_USUARIO _tB_USUARIO1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_USUARIO TB_USUARIO2
        {
            get { return _tB_USUARIO2; }
            set
            {
                // TB_USUARIO2 pairs with CO_USUARIO_EXCLUIU and the RL_TBPERFIL_TBUSUARIO2
                // collection in the same way.
                if (!ReferenceEquals(_tB_USUARIO2, value))
                {
                    var previousValue = _tB_USUARIO2;
                    _tB_USUARIO2 = value;
                    FixupTB_USUARIO2(previousValue);
                }
            }
        }
        private TB_USUARIO _tB_USUARIO2;

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual int CO_PERFIL
        {
            get
            {
                return _cO_PERFIL;
            }
            set
            {
                try
                {
                    // The flag is raised for the length of the setter and lowered in finally, even
                    // when a fixup throws. Fixups started from inside this setter can therefore
                    // tell that the key is being assigned directly. This fixup does not read the
                    // flag, but every key setter in the class sets it the same way.
                    _settingFK = true;
                    if (_cO_PERFIL != value)
                    {
                        if (this.TB_PERFIL != null && this.TB_PERFIL.CO_SEQ_PERFIL != value)
                        {
                            this.TB_PERFIL = null;
                        }
                        _cO_PERFIL = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _cO_PERFIL;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual decimal CO_USUARIO
        {
            get
            {
                return _cO_USUARIO;
            }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_cO_USUARIO != value)
                    {
                        if (this.TB_USUARIO != null && this.TB_USUARIO.CO_SEQ_USUARIO != value)
                        {
                            this.TB_USUARIO = null;
                        }
                        _cO_USUARIO = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private decimal _cO_USUARIO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual Nullable<decimal> CO_USUARIO_CADASTROU
        {
            get
            {
                return _cO_USUARIO_CADASTROU;
            }
            set
            {
                try
                {
                    _settingFK = true;
                    // The lifted nullable comparison treats null as equal to null and as different
                    // from any number. Example: with TB_USUARIO1 attached at CO_SEQ_USUARIO 4,
                    // setting CO_USUARIO_CADASTROU to null or to 12 detaches TB_USUARIO1. Because
                    // _settingFK is true at that moment, FixupTB_USUARIO1 does not also write null
                    // to the key, and the setter then stores the requested value.
                    if (_cO_USUARIO_CADASTROU != value)
                    {
                        if (this.TB_USUARIO1 != null && this.TB_USUARIO1.CO_SEQ_USUARIO != value)
                        {
                            this.TB_USUARIO1 = null;
                        }
                        _cO_USUARIO_CADASTROU = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<decimal> _cO_USUARIO_CADASTROU;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual System.DateTime DT_CADASTRO
        {
            // DT_CADASTRO and DT_EXCLUSAO are plain columns, independent of the key properties.
            // Setting CO_USUARIO_EXCLUIU does not change DT_EXCLUSAO, and setting DT_EXCLUSAO does
            // not change the key.
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual Nullable<decimal> CO_USUARIO_EXCLUIU
        {
            get
            {
                return _cO_USUARIO_EXCLUIU;
            }
            set
            {
                try
                {
                    _settingFK = true;
                    // Same rule as CO_USUARIO_CADASTROU, applied to TB_USUARIO2: a value that no
                    // longer matches its CO_SEQ_USUARIO detaches it before the new key is stored.
                    if (_cO_USUARIO_EXCLUIU != value)
                    {
                        if (this.TB_USUARIO2 != null && this.TB_USUARIO2.CO_SEQ_USUARIO != value)
                        {
                            this.TB_USUARIO2 = null;
                        }
                        _cO_USUARIO_EXCLUIU = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<decimal> _cO_USUARIO_EXCLUIU;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual Nullable<System.DateTime> DT_EXCLUSAO
        {
            get;
            set;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// A single plain flag shared by all four key setters, true only while one of them runs.
        /// The two nullable fixups read it to tell a direct key assignment from a caller clearing
        /// the reference. It is not a counter, so it works only because no key setter reaches
        /// another key setter while the flag is up. It carries no DataMember attribute, so it is
        /// not serialized.
        /// </summary>
        private bool _settingFK = false;
    
        /// <summary>
        /// Same shape as the fixups in RL_TBPERFIL_TBRECURSO, but it updates the
        /// RL_TBPERFIL_TBUSUARIO collection on TB_PERFIL. Clearing TB_PERFIL leaves CO_PERFIL as it
        /// was.
        /// </summary>
        private void FixupTB_PERFIL(TB_PERFIL previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBUSUARIO.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBUSUARIO.Remove(this);
            }
    
            if (this.TB_PERFIL != null)
            {
                if (!this.TB_PERFIL.RL_TBPERFIL_TBUSUARIO.Contains(this))
                {
                    this.TB_PERFIL.RL_TBPERFIL_TBUSUARIO.Add(this);
                }
                if (CO_PERFIL != this.TB_PERFIL.CO_SEQ_PERFIL)
                {
                    CO_PERFIL = this.TB_PERFIL.CO_SEQ_PERFIL;
                }
            }
        }
    
        /// <summary>
        /// Uses TB_USUARIO's RL_TBPERFIL_TBUSUARIO collection and copies CO_SEQ_USUARIO into
        /// CO_USUARIO when they differ. CO_USUARIO is not nullable, so a null reference leaves it
        /// unchanged.
        /// </summary>
        private void FixupTB_USUARIO(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBUSUARIO.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBUSUARIO.Remove(this);
            }
    
            if (this.TB_USUARIO != null)
            {
                if (!this.TB_USUARIO.RL_TBPERFIL_TBUSUARIO.Contains(this))
                {
                    this.TB_USUARIO.RL_TBPERFIL_TBUSUARIO.Add(this);
                }
                if (CO_USUARIO != this.TB_USUARIO.CO_SEQ_USUARIO)
                {
                    CO_USUARIO = this.TB_USUARIO.CO_SEQ_USUARIO;
                }
            }
        }
    
        /// <summary>
        /// Unlike the fixups for non-nullable keys, this one also handles a null reference. When a
        /// caller sets TB_USUARIO1 to null directly, _settingFK is false, so CO_USUARIO_CADASTROU
        /// is cleared to null and no longer names the detached object. Example: with the key at 4
        /// and TB_USUARIO1 attached, TB_USUARIO1 = null leaves the key null and the entity out of
        /// the old object's RL_TBPERFIL_TBUSUARIO1 collection.
        /// </summary>
        private void FixupTB_USUARIO1(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBUSUARIO1.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBUSUARIO1.Remove(this);
            }
    
            if (this.TB_USUARIO1 != null)
            {
                if (!this.TB_USUARIO1.RL_TBPERFIL_TBUSUARIO1.Contains(this))
                {
                    this.TB_USUARIO1.RL_TBPERFIL_TBUSUARIO1.Add(this);
                }
                if (CO_USUARIO_CADASTROU != this.TB_USUARIO1.CO_SEQ_USUARIO)
                {
                    CO_USUARIO_CADASTROU = this.TB_USUARIO1.CO_SEQ_USUARIO;
                }
            }
            else if (!_settingFK)
            {
                CO_USUARIO_CADASTROU = null;
            }
        }
    
        /// <summary>
        /// Mirror of FixupTB_USUARIO1 for TB_USUARIO2, the RL_TBPERFIL_TBUSUARIO2 collection and
        /// CO_USUARIO_EXCLUIU. It likewise clears the key when the reference is cleared outside a
        /// key setter.
        /// </summary>
        private void FixupTB_USUARIO2(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.RL_TBPERFIL_TBUSUARIO2.Contains(this))
            {
                previousValue.RL_TBPERFIL_TBUSUARIO2.Remove(this);
            }
    
            if (this.TB_USUARIO2 != null)
            {
                if (!this.TB_USUARIO2.RL_TBPERFIL_TBUSUARIO2.Contains(this))
                {
                    this.TB_USUARIO2.RL_TBPERFIL_TBUSUARIO2.Add(this);
                }
                if (CO_USUARIO_EXCLUIU != this.TB_USUARIO2.CO_SEQ_USUARIO)
                {
                    CO_USUARIO_EXCLUIU = this.TB_USUARIO2.CO_SEQ_USUARIO;
                }
            }
            else if (!_settingFK)
            {
                CO_USUARIO_EXCLUIU = null;
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    [KnownType(typeof(TB_USUARIO))]
    public class RL_USUARIO_UNIDADE
    {
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public virtual TB_USUARIO TB_USUARIO
        {
            get { return _tB_USUARIO; }
            set
            {
                // Same reference-change pattern as the other link entities: identical assignments
                // are ignored, and FixupTB_USUARIO receives the old value after the field is
                // updated.
                if (!ReferenceEquals(_tB_USUARIO, value))
                {
                    var previousValue = _tB_USUARIO;
                    _tB_USUARIO = value;
                    FixupTB_USUARIO(previousValue);
                }
            }
        }
        private TB_USUARIO _tB_USUARIO;

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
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
                    // A new CO_USUARIO that differs from the attached TB_USUARIO's CO_SEQ_USUARIO
                    // drops the reference first, which removes this entity from that object's
                    // RL_USUARIO_UNIDADE collection. This class needs no _settingFK flag, since
                    // its only key is not nullable and its fixup never clears it.
                    if (this.TB_USUARIO != null && this.TB_USUARIO.CO_SEQ_USUARIO != value)
                    {
                        this.TB_USUARIO = null;
                    }
                    _cO_USUARIO = value;
                }
            }
        }
        private decimal _cO_USUARIO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        public virtual int CO_UNIDADE
        {
            // CO_UNIDADE has no navigation property in this class, so nothing keeps it in step
            // with another object, and it is stored exactly as given.
            get;
            set;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Moves this entity from previousValue's RL_USUARIO_UNIDADE collection to the new
        /// TB_USUARIO's collection. It copies CO_SEQ_USUARIO into CO_USUARIO when they differ, and
        /// a null reference leaves the key unchanged.
        /// </summary>
        private void FixupTB_USUARIO(TB_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.RL_USUARIO_UNIDADE.Contains(this))
            {
                previousValue.RL_USUARIO_UNIDADE.Remove(this);
            }
    
            if (this.TB_USUARIO != null)
            {
                if (!this.TB_USUARIO.RL_USUARIO_UNIDADE.Contains(this))
                {
                    this.TB_USUARIO.RL_USUARIO_UNIDADE.Add(this);
                }
                if (CO_USUARIO != this.TB_USUARIO.CO_SEQ_USUARIO)
                {
                    CO_USUARIO = this.TB_USUARIO.CO_SEQ_USUARIO;
                }
            }
        }

        #endregion
    }

    #endregion

    #region ComplexTypes
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [DataContract(IsReference=true)]
    public class sp_UsuariosProtocolo_Result
    {
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> CEF
        {
            // Every column of this result is a nullable int, so a database null arrives here as
            // null rather than 0. The class has no key or navigation properties, and its instances
            // come from sp_UsuariosProtocolo on the context.
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> CaixaSeguradora
        {
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> Reguladoras
        {
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> EscritórioAdvocacia
        {
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> Filial
        {
            get;
            set;
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember]
        public Nullable<int> Corretoras
        {
            get;
            set;
        }

        #endregion
    }

    #endregion

    #region Concrete FixupCollection
    /// <summary>
    /// Concrete Fixup Collection. Overloads the Clear method to force a indivdual removal of entities from the collection, thus applying Fixup
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class FixupCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// Clear on an ObservableCollection normally raises a single Reset notification that does
        /// not list the removed items. Removing each item instead runs RemoveItem per element and
        /// raises one Remove notification per item, so handlers see every element that left. The
        /// items are copied to a List first, because removing from the collection while enumerating
        /// it would throw. An empty collection raises no notification at all.
        /// </summary>
        protected override void ClearItems()
        {
            new List<T>(this).ForEach(t => Remove(t));
        }
        /// <summary>
        /// Add and Insert both go through InsertItem, so an item already present is skipped without
        /// an exception or notification. Contains uses the default equality for T, which is
        /// reference equality for classes that do not override Equals. It scans the whole list, so
        /// each insertion takes time proportional to the current count.
        /// </summary>
        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
    #endregion
}
