/*
 * Represents a user record as a serializable entity whose related objects stay consistent on both
 * sides whenever either side changes. Each scalar key property (TP_SITUACAO, CO_CARGO, CO_AREA)
 * and its matching reference property (TB_SITUACAO_USUARIO, TB_CARGO, TB_AREA) update each other
 * through private fixup methods. The shared _settingFK flag stops a key assignment from being
 * undone by the fixup it triggers. Each collection property lazily creates a FixupCollection, and
 * that collection's change events point added items back at this user and unlink removed ones.
 * Validation for data binding is forwarded to PocoUtil through IDataErrorInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using WelvoZo.Util;

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// KnownType lists the related classes reachable through navigation properties, so
    /// DataContractSerializer can handle them inside the user's graph. IsReference=true makes the
    /// serializer keep object identity, which the two-way links here need: a user points to a cargo
    /// whose TB_USUARIO collection points back to the same user.
    /// </summary>
    [KnownType(typeof(TB_LOG_ACAO))]
    [KnownType(typeof(TB_SITUACAO_USUARIO))]
    [KnownType(typeof(RL_TBPERFIL_TBUSUARIO))]
    [KnownType(typeof(RL_USUARIO_UNIDADE))]
    [KnownType(typeof(RL_PERFIL_USUARIOCHEFE))]
    [KnownType(typeof(TB_AREA))]
    [KnownType(typeof(TB_CARGO))]
    [KnownType(typeof(TB_ARQUIVO))]
    [DataContract(IsReference=true)]
    public class TB_USUARIO : IDataErrorInfo
    {
        #region Primitive Properties

        /// <summary>
        /// Plain auto-property carried in the data contract. Unlike the other data members it is
        /// not virtual, so a derived class cannot override it, and no fixup ties it to any related
        /// object.
        /// </summary>
        [DataMember]
        public string DS_NOME_UNIDADE
        {
            get;
            set;
        }
    
        /// <summary>
        /// Erros de Validação.
        /// </summary>
        public string Error
        {
            // Both IDataErrorInfo members pass this instance to PocoUtil, so what counts as an
            // error is decided there. Binding frameworks that understand IDataErrorInfo read these
            // members to show messages.
            get { return PocoUtil.GetError<TB_USUARIO>(this); }
        }
    
        /// <summary>
        /// Fornece erros de Validação para campos específicos.
        /// </summary>
        /// <param name="columnName">Nome do campo.</param>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn<TB_USUARIO>(this, columnName); }
        }

        /// <summary>
        /// The collection fixups in this class link items by setting object references and never
        /// read this value.
        /// </summary>
        [DataMember]
        public virtual decimal CO_SEQ_USUARIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_LOGIN
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_HASH
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime DT_CADASTRO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_DESATIVACAO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_EMAIL
        {
            get;
            set;
        }

        /// <summary>
        /// Foreign key for the status. This setter and FixupTB_SITUACAO_USUARIO keep it equal to
        /// TB_SITUACAO_USUARIO.CO_SITUACAO whenever that reference is set.
        /// </summary>
        [DataMember]
        public virtual Nullable<short> TP_SITUACAO
        {
            get { return _tP_SITUACAO; }
            set
            {
                try
                {
                    // The flag is raised before any navigation change. When clearing the reference
                    // below calls FixupTB_SITUACAO_USUARIO, that method sees the flag and leaves
                    // TP_SITUACAO alone instead of setting it to null, which would discard the
                    // value being assigned.
                    _settingFK = true;
                    // Assigning the current value is a no-op, so a fixup that writes back an
                    // already-equal key does not touch the reference again.
                    if (_tP_SITUACAO != value)
                    {
                        // A related status whose key differs from the new value no longer matches,
                        // so it is detached. A null value differs from any status key that has a
                        // value, so setting the key to null drops such a reference too.
                        if (TB_SITUACAO_USUARIO != null && TB_SITUACAO_USUARIO.CO_SITUACAO != value)
                        {
                            TB_SITUACAO_USUARIO = null;
                        }
                        _tP_SITUACAO = value;
                    }
                }
                finally
                {
                    // The flag is lowered in finally even if the fixup throws. All three key
                    // setters share this one flag, and leaving it raised would stop every
                    // reference fixup from nulling its key.
                    _settingFK = false;
                }
            }
        }
        private Nullable<short> _tP_SITUACAO;

        [DataMember]
        public virtual string NU_MATRICULA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string NU_CPF
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_NASCIMENTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_NOME
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_LOGIN_AD
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_ANTIGO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_UNIDADE
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> CO_EMPRESA
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<decimal> CO_CARGO
        {
            get { return _cO_CARGO; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_cO_CARGO != value)
                    {
                        // Worked case: TB_CARGO holds CO_SEQ_CARGO 5 and CO_CARGO is set to 7. The
                        // setter raises _settingFK and sets TB_CARGO to null. FixupTB_CARGO
                        // removes this user from that cargo's TB_USUARIO and skips nulling the key
                        // because the flag is up. The field then becomes 7. Setting CO_CARGO to 5
                        // instead keeps TB_CARGO.
                        if (TB_CARGO != null && TB_CARGO.CO_SEQ_CARGO != value)
                        {
                            TB_CARGO = null;
                        }
                        _cO_CARGO = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<decimal> _cO_CARGO;

        [DataMember]
        public virtual Nullable<decimal> CO_AREA
        {
            get { return _cO_AREA; }
            set
            {
                try
                {
                    _settingFK = true;
                    // Same pattern as CO_CARGO, checked against TB_AREA.CO_SEQ_AREA: a mismatching
                    // area is detached under the raised flag before the new key is stored.
                    if (_cO_AREA != value)
                    {
                        if (TB_AREA != null && TB_AREA.CO_SEQ_AREA != value)
                        {
                            TB_AREA = null;
                        }
                        _cO_AREA = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<decimal> _cO_AREA;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The getter never returns null. Its first read, or any read after null was assigned,
        /// builds an empty FixupCollection already wired to FixupTB_LOG_ACAO.
        /// </summary>
        [DataMember]
        public virtual ICollection<TB_LOG_ACAO> TB_LOG_ACAO
        {
            get
            {
                if (_tB_LOG_ACAO == null)
                {
                    var newCollection = new FixupCollection<TB_LOG_ACAO>();
                    newCollection.CollectionChanged += FixupTB_LOG_ACAO;
                    _tB_LOG_ACAO = newCollection;
                }
                return _tB_LOG_ACAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_LOG_ACAO, value))
                {
                    // The handler moves with the collection: the old FixupCollection stops
                    // notifying this user and the new one starts. Only later changes raise
                    // CollectionChanged, so items already inside an assigned collection are not
                    // pointed back at this user. An assigned collection that is not a
                    // FixupCollection gets no handler at all.
                    var previousValue = _tB_LOG_ACAO as FixupCollection<TB_LOG_ACAO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_LOG_ACAO;
                    }
                    _tB_LOG_ACAO = value;
                    var newValue = value as FixupCollection<TB_LOG_ACAO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_LOG_ACAO;
                    }
                }
            }
        }
        private ICollection<TB_LOG_ACAO> _tB_LOG_ACAO;

        [DataMember]
        public virtual TB_SITUACAO_USUARIO TB_SITUACAO_USUARIO
        {
            get { return _tB_SITUACAO_USUARIO; }
            set {
                // The old reference is captured before the field changes, so the fixup can remove
                // this user from the previous status's TB_USUARIO collection.
                if (!ReferenceEquals(_tB_SITUACAO_USUARIO, value))
                {
                    var previousValue = _tB_SITUACAO_USUARIO;
                    _tB_SITUACAO_USUARIO = value;
                    // The fixup runs after the field holds the new value because it reads
                    // TB_SITUACAO_USUARIO to add this user to the new status and copy its key.
                    FixupTB_SITUACAO_USUARIO(previousValue);
                }
            }
        }
        private TB_SITUACAO_USUARIO _tB_SITUACAO_USUARIO;

        /// <summary>
        /// Three collections hold RL_TBPERFIL_TBUSUARIO items. Each is paired with its own handler,
        /// and each handler writes a different back property: TB_USUARIO, TB_USUARIO1 or
        /// TB_USUARIO2. Keep every getter and setter using the handler of its own collection, or
        /// added items would be linked through the wrong property.
        /// </summary>
        [DataMember]
        public virtual ICollection<RL_TBPERFIL_TBUSUARIO> RL_TBPERFIL_TBUSUARIO
        {
            get
            {
                if (_rL_TBPERFIL_TBUSUARIO == null)
                {
                    var newCollection = new FixupCollection<RL_TBPERFIL_TBUSUARIO>();
                    newCollection.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO;
                    _rL_TBPERFIL_TBUSUARIO = newCollection;
                }
                return _rL_TBPERFIL_TBUSUARIO;
            }
            set
            {
                if (!ReferenceEquals(_rL_TBPERFIL_TBUSUARIO, value))
                {
                    var previousValue = _rL_TBPERFIL_TBUSUARIO as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_TBPERFIL_TBUSUARIO;
                    }
                    _rL_TBPERFIL_TBUSUARIO = value;
                    var newValue = value as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO;
                    }
                }
            }
        }
        private ICollection<RL_TBPERFIL_TBUSUARIO> _rL_TBPERFIL_TBUSUARIO;

        /// <summary>
        /// Second collection of RL_TBPERFIL_TBUSUARIO items; its handler sets TB_USUARIO1 on the
        /// items.
        /// </summary>
        [DataMember]
        public virtual ICollection<RL_TBPERFIL_TBUSUARIO> RL_TBPERFIL_TBUSUARIO1
        {
            get
            {
                if (_rL_TBPERFIL_TBUSUARIO1 == null)
                {
                    var newCollection = new FixupCollection<RL_TBPERFIL_TBUSUARIO>();
                    newCollection.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO1;
                    _rL_TBPERFIL_TBUSUARIO1 = newCollection;
                }
                return _rL_TBPERFIL_TBUSUARIO1;
            }
            set
            {
                if (!ReferenceEquals(_rL_TBPERFIL_TBUSUARIO1, value))
                {
                    var previousValue = _rL_TBPERFIL_TBUSUARIO1 as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_TBPERFIL_TBUSUARIO1;
                    }
                    _rL_TBPERFIL_TBUSUARIO1 = value;
                    var newValue = value as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO1;
                    }
                }
            }
        }
        private ICollection<RL_TBPERFIL_TBUSUARIO> _rL_TBPERFIL_TBUSUARIO1;

        /// <summary>
        /// Third collection of RL_TBPERFIL_TBUSUARIO items; its handler sets TB_USUARIO2 on the
        /// items.
        /// </summary>
        [DataMember]
        public virtual ICollection<RL_TBPERFIL_TBUSUARIO> RL_TBPERFIL_TBUSUARIO2
        {
            get
            {
                if (_rL_TBPERFIL_TBUSUARIO2 == null)
                {
                    var newCollection = new FixupCollection<RL_TBPERFIL_TBUSUARIO>();
                    newCollection.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO2;
                    _rL_TBPERFIL_TBUSUARIO2 = newCollection;
                }
                return _rL_TBPERFIL_TBUSUARIO2;
            }
            set
            {
                if (!ReferenceEquals(_rL_TBPERFIL_TBUSUARIO2, value))
                {
                    var previousValue = _rL_TBPERFIL_TBUSUARIO2 as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_TBPERFIL_TBUSUARIO2;
                    }
                    _rL_TBPERFIL_TBUSUARIO2 = value;
                    var newValue = value as FixupCollection<RL_TBPERFIL_TBUSUARIO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_TBPERFIL_TBUSUARIO2;
                    }
                }
            }
        }
        private ICollection<RL_TBPERFIL_TBUSUARIO> _rL_TBPERFIL_TBUSUARIO2;

        /// <summary>
        /// Same lazy-create and handler-swap pattern; FixupRL_USUARIO_UNIDADE links the items
        /// through their TB_USUARIO property.
        /// </summary>
        [DataMember]
        public virtual ICollection<RL_USUARIO_UNIDADE> RL_USUARIO_UNIDADE
        {
            get
            {
                if (_rL_USUARIO_UNIDADE == null)
                {
                    var newCollection = new FixupCollection<RL_USUARIO_UNIDADE>();
                    newCollection.CollectionChanged += FixupRL_USUARIO_UNIDADE;
                    _rL_USUARIO_UNIDADE = newCollection;
                }
                return _rL_USUARIO_UNIDADE;
            }
            set
            {
                if (!ReferenceEquals(_rL_USUARIO_UNIDADE, value))
                {
                    var previousValue = _rL_USUARIO_UNIDADE as FixupCollection<RL_USUARIO_UNIDADE>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_USUARIO_UNIDADE;
                    }
                    _rL_USUARIO_UNIDADE = value;
                    var newValue = value as FixupCollection<RL_USUARIO_UNIDADE>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_USUARIO_UNIDADE;
                    }
                }
            }
        }
        private ICollection<RL_USUARIO_UNIDADE> _rL_USUARIO_UNIDADE;

        [DataMember]
        public virtual ICollection<RL_PERFIL_USUARIOCHEFE> RL_PERFIL_USUARIOCHEFE
        {
            get
            {
                if (_rL_PERFIL_USUARIOCHEFE == null)
                {
                    var newCollection = new FixupCollection<RL_PERFIL_USUARIOCHEFE>();
                    newCollection.CollectionChanged += FixupRL_PERFIL_USUARIOCHEFE;
                    _rL_PERFIL_USUARIOCHEFE = newCollection;
                }
                return _rL_PERFIL_USUARIOCHEFE;
            }
            set
            {
                if (!ReferenceEquals(_rL_PERFIL_USUARIOCHEFE, value))
                {
                    var previousValue = _rL_PERFIL_USUARIOCHEFE as FixupCollection<RL_PERFIL_USUARIOCHEFE>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_PERFIL_USUARIOCHEFE;
                    }
                    _rL_PERFIL_USUARIOCHEFE = value;
                    var newValue = value as FixupCollection<RL_PERFIL_USUARIOCHEFE>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_PERFIL_USUARIOCHEFE;
                    }
                }
            }
        }
        private ICollection<RL_PERFIL_USUARIOCHEFE> _rL_PERFIL_USUARIOCHEFE;

        /// <summary>
        /// Assigning here runs FixupTB_AREA. That method moves this user between the old and new
        /// area's TB_USUARIO collections and copies CO_SEQ_AREA into CO_AREA.
        /// </summary>
        [DataMember]
        public virtual TB_AREA TB_AREA
        {
            get { return _tB_AREA; }
            set {
                if (!ReferenceEquals(_tB_AREA, value))
                {
                    var previousValue = _tB_AREA;
                    _tB_AREA = value;
                    FixupTB_AREA(previousValue);
                }
            }
        }
        private TB_AREA _tB_AREA;

        [DataMember]
        public virtual TB_CARGO TB_CARGO
        {
            get { return _tB_CARGO; }
            set {
                if (!ReferenceEquals(_tB_CARGO, value))
                {
                    var previousValue = _tB_CARGO;
                    _tB_CARGO = value;
                    // Worked case: assigning a cargo with CO_SEQ_CARGO 5 while CO_CARGO is 3
                    // removes this user from the previous cargo's list and adds it to the new one.
                    // It then sets CO_CARGO to 5, and that setter finds TB_CARGO already keyed 5
                    // and keeps it.
                    FixupTB_CARGO(previousValue);
                }
            }
        }
        private TB_CARGO _tB_CARGO;

        /// <summary>
        /// TB_ARQUIVO items in this collection are linked back through their TB_USUARIO property by
        /// FixupTB_ARQUIVO.
        /// </summary>
        [DataMember]
        public virtual ICollection<TB_ARQUIVO> TB_ARQUIVO
        {
            get
            {
                if (_tB_ARQUIVO == null)
                {
                    var newCollection = new FixupCollection<TB_ARQUIVO>();
                    newCollection.CollectionChanged += FixupTB_ARQUIVO;
                    _tB_ARQUIVO = newCollection;
                }
                return _tB_ARQUIVO;
            }
            set
            {
                if (!ReferenceEquals(_tB_ARQUIVO, value))
                {
                    var previousValue = _tB_ARQUIVO as FixupCollection<TB_ARQUIVO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_ARQUIVO;
                    }
                    _tB_ARQUIVO = value;
                    var newValue = value as FixupCollection<TB_ARQUIVO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_ARQUIVO;
                    }
                }
            }
        }
        private ICollection<TB_ARQUIVO> _tB_ARQUIVO;

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Shared by all three key setters and true only while one of them runs. It tells the
        /// reference fixups that a key is being assigned, so a cleared reference must not reset
        /// that key to null.
        /// </summary>
        private bool _settingFK = false;
    
        /// <summary>
        /// Keeps both sides of the status link consistent after TB_SITUACAO_USUARIO changes: this
        /// user leaves the old status's list, joins the new one, and takes its key.
        /// </summary>
        private void FixupTB_SITUACAO_USUARIO(TB_SITUACAO_USUARIO previousValue)
        {
            if (previousValue != null && previousValue.TB_USUARIO.Contains(this))
            {
                previousValue.TB_USUARIO.Remove(this);
            }
    
            if (TB_SITUACAO_USUARIO != null)
            {
                // The Contains check keeps the user from being listed twice when the new status's
                // collection already holds it.
                if (!TB_SITUACAO_USUARIO.TB_USUARIO.Contains(this))
                {
                    TB_SITUACAO_USUARIO.TB_USUARIO.Add(this);
                }
                // Copying the key calls the TP_SITUACAO setter, which finds the reference already
                // matching and leaves it in place. The comparison skips that call when the key
                // already agrees.
                if (TP_SITUACAO != TB_SITUACAO_USUARIO.CO_SITUACAO)
                {
                    TP_SITUACAO = TB_SITUACAO_USUARIO.CO_SITUACAO;
                }
            }
            else if (!_settingFK)
            {
                // This is reached when the reference was cleared directly, and the key is nulled
                // so it does not name a status the object no longer holds. When the clear came
                // from the TP_SITUACAO setter, _settingFK is up and this step is skipped.
                TP_SITUACAO = null;
            }
        }
    
        /// <summary>
        /// Same steps as FixupTB_SITUACAO_USUARIO, applied to TB_AREA and CO_AREA.
        /// </summary>
        private void FixupTB_AREA(TB_AREA previousValue)
        {
            if (previousValue != null && previousValue.TB_USUARIO.Contains(this))
            {
                previousValue.TB_USUARIO.Remove(this);
            }
    
            if (TB_AREA != null)
            {
                if (!TB_AREA.TB_USUARIO.Contains(this))
                {
                    TB_AREA.TB_USUARIO.Add(this);
                }
                if (CO_AREA != TB_AREA.CO_SEQ_AREA)
                {
                    CO_AREA = TB_AREA.CO_SEQ_AREA;
                }
            }
            else if (!_settingFK)
            {
                CO_AREA = null;
            }
        }
    
        /// <summary>
        /// Same steps for TB_CARGO and CO_CARGO, including leaving the key alone when the clear
        /// came from the CO_CARGO setter.
        /// </summary>
        private void FixupTB_CARGO(TB_CARGO previousValue)
        {
            if (previousValue != null && previousValue.TB_USUARIO.Contains(this))
            {
                previousValue.TB_USUARIO.Remove(this);
            }
    
            if (TB_CARGO != null)
            {
                if (!TB_CARGO.TB_USUARIO.Contains(this))
                {
                    TB_CARGO.TB_USUARIO.Add(this);
                }
                if (CO_CARGO != TB_CARGO.CO_SEQ_CARGO)
                {
                    CO_CARGO = TB_CARGO.CO_SEQ_CARGO;
                }
            }
            else if (!_settingFK)
            {
                CO_CARGO = null;
            }
        }
    
        /// <summary>
        /// Handles CollectionChanged from the TB_LOG_ACAO collection. Each added log entry gets
        /// this user as its TB_USUARIO, and each removed one is unlinked.
        /// </summary>
        private void FixupTB_LOG_ACAO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // A Reset notification carries neither NewItems nor OldItems, so it changes no back
            // references here.
            if (e.NewItems != null)
            {
                foreach (TB_LOG_ACAO item in e.NewItems)
                {
                    item.TB_USUARIO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_LOG_ACAO item in e.OldItems)
                {
                    // Only items still pointing here are unlinked, and an entry already reassigned
                    // keeps its link. Example: to move a log entry from user A to user B, add it
                    // to B first, which sets its TB_USUARIO to B. Removing it from A afterwards
                    // leaves B in place.
                    if (ReferenceEquals(item.TB_USUARIO, this))
                    {
                        item.TB_USUARIO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Handler for the first RL_TBPERFIL_TBUSUARIO collection; it writes the items' TB_USUARIO.
        /// </summary>
        private void FixupRL_TBPERFIL_TBUSUARIO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.NewItems)
                {
                    item.TB_USUARIO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_USUARIO, this))
                    {
                        item.TB_USUARIO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Handler for the second collection; it writes TB_USUARIO1, so the same item type can be
        /// linked to this user in another role without disturbing TB_USUARIO.
        /// </summary>
        private void FixupRL_TBPERFIL_TBUSUARIO1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.NewItems)
                {
                    item.TB_USUARIO1 = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_USUARIO1, this))
                    {
                        item.TB_USUARIO1 = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Handler for the third collection; it writes TB_USUARIO2 under the same add and remove
        /// rules.
        /// </summary>
        private void FixupRL_TBPERFIL_TBUSUARIO2(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.NewItems)
                {
                    item.TB_USUARIO2 = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_USUARIO2, this))
                    {
                        item.TB_USUARIO2 = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove rules for RL_USUARIO_UNIDADE items through their TB_USUARIO
        /// property.
        /// </summary>
        private void FixupRL_USUARIO_UNIDADE(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_USUARIO_UNIDADE item in e.NewItems)
                {
                    item.TB_USUARIO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_USUARIO_UNIDADE item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_USUARIO, this))
                    {
                        item.TB_USUARIO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove rules for RL_PERFIL_USUARIOCHEFE items through their TB_USUARIO
        /// property.
        /// </summary>
        private void FixupRL_PERFIL_USUARIOCHEFE(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_PERFIL_USUARIOCHEFE item in e.NewItems)
                {
                    item.TB_USUARIO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_PERFIL_USUARIOCHEFE item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_USUARIO, this))
                    {
                        item.TB_USUARIO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Same add and remove rules for TB_ARQUIVO items.
        /// </summary>
        private void FixupTB_ARQUIVO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_ARQUIVO item in e.NewItems)
                {
                    item.TB_USUARIO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_ARQUIVO item in e.OldItems)
                {
                    // As with the other handlers, a file already reassigned to another user keeps
                    // that link when it leaves this collection.
                    if (ReferenceEquals(item.TB_USUARIO, this))
                    {
                        item.TB_USUARIO = null;
                    }
                }
            }
        }

        #endregion

    }
}
