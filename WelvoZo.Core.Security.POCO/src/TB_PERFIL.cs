/*
 * Keeps a profile entity and the objects that point to it in step in memory: a nullable system key
 * with its navigation object, and four relation collections. Setting TB_SISTEMA moves the profile
 * between systems' TB_PERFIL collections and copies the system key into CO_SISTEMA. Setting
 * CO_SISTEMA to a different key drops a navigation object that no longer matches. Each collection
 * is created lazily as a FixupCollection whose CollectionChanged handler points added items'
 * TB_PERFIL at this profile and clears it on removed items. The _settingFK flag is shared by the
 * key setter and FixupTB_SISTEMA, and IsReference on the data contract lets these
 * profile-relation-profile cycles serialize as shared references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 100

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// Classe que representa a tabela TB_PERFIL contida dentro do Controle de Segurança do Banco de Dados
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(RL_PERFIL_MENU))]
    [KnownType(typeof(RL_TBPERFIL_TBRECURSO))]
    [KnownType(typeof(TB_SISTEMA))]
    [KnownType(typeof(RL_TBPERFIL_TBUSUARIO))]
    [KnownType(typeof(RL_PERFIL_USUARIOCHEFE))]
    public class TB_PERFIL
    {
        private int _cO_SEQ_PERFIL;
        private string _dS_NOME;
        /// <summary>
        /// Nullable because a profile may have no system; in the lifted comparison null is unequal
        /// to every int, so setting any key over null always stores it.
        /// </summary>
        private System.Nullable<int> _cO_SISTEMA;
        private ICollection<RL_PERFIL_MENU> _rL_PERFIL_MENU;
        private ICollection<RL_TBPERFIL_TBRECURSO> _rL_TBPERFIL_TBRECURSO;
        private TB_SISTEMA _tB_SISTEMA;
        private ICollection<RL_TBPERFIL_TBUSUARIO> _rL_TBPERFIL_TBUSUARIO;
        private ICollection<RL_PERFIL_USUARIOCHEFE> _rL_PERFIL_USUARIOCHEFE;
        /// <summary>
        /// True only while CO_SISTEMA's setter runs; FixupTB_SISTEMA reads it to tell a navigation
        /// cleared by that setter from one cleared directly by a caller.
        /// </summary>
        private bool _settingFK;
    
        /// <summary>
        /// Campo CO_SEQ_PERFIL que representa a chave da tabela no banco de dados.
        /// </summary>
        [DataMember()]
        public virtual int CO_SEQ_PERFIL
        {
            get { return _cO_SEQ_PERFIL; }
            set { _cO_SEQ_PERFIL = value; }
        }

        /// <summary>
        /// Campo DS_NOME que representa o nome do Perfil.
        /// </summary>
        [DataMember()]
        public virtual string DS_NOME
        {
            get { return _dS_NOME; }
            set { _dS_NOME = value; }
        }

        /// <summary>
        /// Campo CO_SISTEMA que representa o Código do Sistema que o Perfil pertence.
        /// </summary>
        [DataMember()]
        public virtual System.Nullable<int> CO_SISTEMA
        {
            get { return _cO_SISTEMA; }
            set
            {
                try
                {
                    _settingFK = true;
                    // Setting the same key again does nothing, so the navigation and the system's
                    // collection are left untouched.
                    if (_cO_SISTEMA != value)
                    {
                        // Example: the profile sits in a system with CO_SEQ_SISTEMA 3 and the key
                        // is set to 5. The system no longer matches, so it is detached, which
                        // removes this profile from its TB_PERFIL, and the key becomes 5 with
                        // TB_SISTEMA null. If the attached system's key already equals the new
                        // value, the reference is kept.
                        if (TB_SISTEMA != null && TB_SISTEMA.CO_SEQ_SISTEMA != value)
                        {
                            TB_SISTEMA = null;
                        }
                        _cO_SISTEMA = value;
                    }
                }
                finally
                {
                    // Reset in finally so an exception during the detach cannot leave the flag
                    // set, which would stop later direct clears of TB_SISTEMA from nulling the
                    // key.
                    _settingFK = false;
                }
            }
        }

        /// <summary>
        /// Campo RL_PERFIL_MENU que representa a relação entre este Perfil e todos os Menus criados.
        /// </summary>
        [DataMember()]
        public virtual ICollection<RL_PERFIL_MENU> RL_PERFIL_MENU
        {
            get
            {
                // Because of this check the getter never returns null; after a null assignment,
                // the next read creates a fresh empty collection with the handler attached.
                if (_rL_PERFIL_MENU == null)
                {
                    var newCollection = new FixupCollection<RL_PERFIL_MENU>();
                    newCollection.CollectionChanged += FixupRL_PERFIL_MENU;
                    _rL_PERFIL_MENU = newCollection;
                }
                return _rL_PERFIL_MENU;
            }
            set
            {
                // Moves the change handler from the old collection to the new one. Only
                // FixupCollection instances are hooked, so any other ICollection is stored without
                // syncing, and items already inside the new collection are not given this profile
                // at assignment, only those added later.
                if (!ReferenceEquals(_rL_PERFIL_MENU, value))
                {
                    var previousValue = _rL_PERFIL_MENU as FixupCollection<RL_PERFIL_MENU>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_PERFIL_MENU;
                    }
                    _rL_PERFIL_MENU = value;
                    var newValue = value as FixupCollection<RL_PERFIL_MENU>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_PERFIL_MENU;
                    }
                }
            }
        }

        /// <summary>
        /// Campo RL_TBPERFIL_TBRECURSO que representa a relação entre este Perfil e todos os Recursos criados.
        /// </summary>
        [DataMember()]
        public virtual ICollection<RL_TBPERFIL_TBRECURSO> RL_TBPERFIL_TBRECURSO
        {
            // Same lazy creation and handler hand-over as RL_PERFIL_MENU, wired to
            // FixupRL_TBPERFIL_TBRECURSO.
            get
            {
                if (_rL_TBPERFIL_TBRECURSO == null)
                {
                    var newCollection = new FixupCollection<RL_TBPERFIL_TBRECURSO>();
                    newCollection.CollectionChanged += FixupRL_TBPERFIL_TBRECURSO;
                    _rL_TBPERFIL_TBRECURSO = newCollection;
                }
                return _rL_TBPERFIL_TBRECURSO;
            }
            set
            {
                if (!ReferenceEquals(_rL_TBPERFIL_TBRECURSO, value))
                {
                    var previousValue = _rL_TBPERFIL_TBRECURSO as FixupCollection<RL_TBPERFIL_TBRECURSO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupRL_TBPERFIL_TBRECURSO;
                    }
                    _rL_TBPERFIL_TBRECURSO = value;
                    var newValue = value as FixupCollection<RL_TBPERFIL_TBRECURSO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupRL_TBPERFIL_TBRECURSO;
                    }
                }
            }
        }

        /// <summary>
        /// Campo TB_SISTEMA Que representa o Sistema ao qual este Perfil pertence
        /// </summary>
        [DataMember()]
        public virtual TB_SISTEMA TB_SISTEMA
        {
            get { return _tB_SISTEMA; }
            set
            {
                // Compares by reference, not by key. Reassigning the same object does nothing,
                // which also ends any back-and-forth assignment between this side and the other.
                if (!ReferenceEquals(_tB_SISTEMA, value))
                {
                    var previousValue = _tB_SISTEMA;
                    _tB_SISTEMA = value;
                    // The field is written before the fixup, so the fixup reads the new system
                    // through the property while the old one arrives in previousValue.
                    FixupTB_SISTEMA(previousValue);
                }
            }
        }

        /// <summary>
        /// Campo RL_TBPERFIL_TBUSUARIO que representa a relação de Perfis X Usuários.
        /// </summary>
        [DataMember()]
        public virtual ICollection<RL_TBPERFIL_TBUSUARIO> RL_TBPERFIL_TBUSUARIO
        {
            // Same pattern again, wired to FixupRL_TBPERFIL_TBUSUARIO.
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

        /// <summary>
        /// Campo RL_PERFIL_USUARIOCHEFE que representa a relação de Perfis X Chefes.
        /// </summary>
        [DataMember()]
        public virtual ICollection<RL_PERFIL_USUARIOCHEFE> RL_PERFIL_USUARIOCHEFE
        {
            // Same pattern again, wired to FixupRL_PERFIL_USUARIOCHEFE.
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

        private void FixupTB_SISTEMA(TB_SISTEMA previousValue)
        {
            // The Contains guard keeps Remove from running on a collection that no longer holds
            // the profile.
            if (previousValue != null && previousValue.TB_PERFIL.Contains(this))
            {
                previousValue.TB_PERFIL.Remove(this);
            }

            if (TB_SISTEMA != null)
            {
                // The Contains guard avoids listing the profile twice when the system's collection
                // already has it.
                if (!TB_SISTEMA.TB_PERFIL.Contains(this))
                {
                    TB_SISTEMA.TB_PERFIL.Add(this);
                }
                // Copies the system's key through the CO_SISTEMA setter; since the new key matches
                // the attached system, that setter keeps the reference.
                if (CO_SISTEMA != TB_SISTEMA.CO_SEQ_SISTEMA)
                {
                    CO_SISTEMA = TB_SISTEMA.CO_SEQ_SISTEMA;
                }
            }
            else if (!_settingFK)
            {
                // Reached only when a caller clears TB_SISTEMA directly. When CO_SISTEMA's setter
                // did the clearing, it is about to store its own value, so this write is skipped.
                CO_SISTEMA = null ;
            }
        }

        /// <summary>
        /// Handles changes to RL_PERFIL_MENU by pointing each added item at this profile. On
        /// removal it clears only items that still point here, so an item already moved to another
        /// profile keeps its new owner.
        /// </summary>
        private void FixupRL_PERFIL_MENU(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_PERFIL_MENU item in e.NewItems)
                {
                    item.TB_PERFIL = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RL_PERFIL_MENU item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_PERFIL, this))
                    {
                        item.TB_PERFIL = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as FixupRL_PERFIL_MENU, applied to the resource relation collection.
        /// </summary>
        private void FixupRL_TBPERFIL_TBRECURSO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBRECURSO item in e.NewItems)
                {
                    item.TB_PERFIL = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBRECURSO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_PERFIL, this))
                    {
                        item.TB_PERFIL = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as FixupRL_PERFIL_MENU, applied to the user relation collection.
        /// </summary>
        private void FixupRL_TBPERFIL_TBUSUARIO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.NewItems)
                {
                    item.TB_PERFIL = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBUSUARIO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_PERFIL, this))
                    {
                        item.TB_PERFIL = null;
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as FixupRL_PERFIL_MENU, applied to the chief relation collection.
        /// </summary>
        private void FixupRL_PERFIL_USUARIOCHEFE(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_PERFIL_USUARIOCHEFE item in e.NewItems)
                {
                    item.TB_PERFIL = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (RL_PERFIL_USUARIOCHEFE item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_PERFIL, this))
                    {
                        item.TB_PERFIL = null;
                    }
                }
            }
        }
    }
}
