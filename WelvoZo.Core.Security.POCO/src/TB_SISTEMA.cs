/*
 * Models a system that owns menus, resources, exceptions and profiles, and reports validation
 * errors through IDataErrorInfo. Each of the four collections is created on first read as a
 * FixupCollection whose change event runs a handler. The handler sets TB_SISTEMA on every added
 * item and clears it on removed items still pointing here, so editing a collection updates the
 * item's side of the association. Error text comes from the attribute validation in PocoUtil.
 */
namespace WelvoZo.Core.Security.POCO
{
    using WelvoZo.Util;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [KnownType(typeof(TB_MENU))]
    [KnownType(typeof(TB_RECURSO))]
    [KnownType(typeof(TB_EXCECAO))]
    [KnownType(typeof(TB_PERFIL))]
    [DataContract(IsReference = true)]
    public class TB_SISTEMA : IDataErrorInfo
    {

        #region Primitive Properties
    
        /// <summary>
        /// TB_RECURSO copies this key into CO_SISTEMA when its TB_SISTEMA is assigned. Changing it
        /// afterwards does not reach resources already attached.
        /// </summary>
        [DataMember]
        public virtual int CO_SEQ_SISTEMA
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
        public virtual string NU_VERSAO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public virtual ICollection<TB_MENU> TB_MENU
        {
            get
            {
                // The getter never returns null: a null field, including one set through the
                // setter, is replaced by a new empty FixupCollection on the next read.
                if (_tB_MENU == null)
                {
                    var newCollection = new FixupCollection<TB_MENU>();
                    newCollection.CollectionChanged += FixupTB_MENU;
                    _tB_MENU = newCollection;
                }
                return _tB_MENU;
            }
            set
            {
                // Swapping collections moves the FixupTB_MENU subscription. A value that is not a
                // FixupCollection is stored without a handler, and its existing items keep
                // whatever TB_SISTEMA they had.
                if (!ReferenceEquals(_tB_MENU, value))
                {
                    var previousValue = _tB_MENU as FixupCollection<TB_MENU>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_MENU;
                    }
                    _tB_MENU = value;
                    var newValue = value as FixupCollection<TB_MENU>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_MENU;
                    }
                }
            }
        }
        private ICollection<TB_MENU> _tB_MENU;
    
        [DataMember]
        public virtual ICollection<TB_RECURSO> TB_RECURSO
        {
            get
            {
                if (_tB_RECURSO == null)
                {
                    var newCollection = new FixupCollection<TB_RECURSO>();
                    // Resources added here get TB_SISTEMA set, which in TB_RECURSO removes them
                    // from any previous system's TB_RECURSO and copies CO_SEQ_SISTEMA into
                    // CO_SISTEMA.
                    newCollection.CollectionChanged += FixupTB_RECURSO;
                    _tB_RECURSO = newCollection;
                }
                return _tB_RECURSO;
            }
            set
            {
                if (!ReferenceEquals(_tB_RECURSO, value))
                {
                    var previousValue = _tB_RECURSO as FixupCollection<TB_RECURSO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_RECURSO;
                    }
                    _tB_RECURSO = value;
                    var newValue = value as FixupCollection<TB_RECURSO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_RECURSO;
                    }
                }
            }
        }
        private ICollection<TB_RECURSO> _tB_RECURSO;
    
        [DataMember]
        public virtual ICollection<TB_EXCECAO> TB_EXCECAO
        {
            get
            {
                if (_tB_EXCECAO == null)
                {
                    var newCollection = new FixupCollection<TB_EXCECAO>();
                    newCollection.CollectionChanged += FixupTB_EXCECAO;
                    _tB_EXCECAO = newCollection;
                }
                return _tB_EXCECAO;
            }
            set
            {
                if (!ReferenceEquals(_tB_EXCECAO, value))
                {
                    var previousValue = _tB_EXCECAO as FixupCollection<TB_EXCECAO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_EXCECAO;
                    }
                    _tB_EXCECAO = value;
                    var newValue = value as FixupCollection<TB_EXCECAO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_EXCECAO;
                    }
                }
            }
        }
        private ICollection<TB_EXCECAO> _tB_EXCECAO;
    
        [DataMember]
        public virtual ICollection<TB_PERFIL> TB_PERFIL
        {
            get
            {
                if (_tB_PERFIL == null)
                {
                    var newCollection = new FixupCollection<TB_PERFIL>();
                    newCollection.CollectionChanged += FixupTB_PERFIL;
                    _tB_PERFIL = newCollection;
                }
                return _tB_PERFIL;
            }
            set
            {
                if (!ReferenceEquals(_tB_PERFIL, value))
                {
                    var previousValue = _tB_PERFIL as FixupCollection<TB_PERFIL>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_PERFIL;
                    }
                    _tB_PERFIL = value;
                    var newValue = value as FixupCollection<TB_PERFIL>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_PERFIL;
                    }
                }
            }
        }
        private ICollection<TB_PERFIL> _tB_PERFIL;

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Added menus are pointed at this system. Removed ones are cleared only if they still
        /// reference it, so a menu already reassigned elsewhere is left alone.
        /// </summary>
        private void FixupTB_MENU(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_MENU item in e.NewItems)
                {
                    item.TB_SISTEMA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_MENU item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_SISTEMA, this))
                    {
                        item.TB_SISTEMA = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Adding resource R sets R.TB_SISTEMA to this system. R's FixupTB_SISTEMA adds R here only
        /// if Contains reports it missing, then sets R.CO_SISTEMA to CO_SEQ_SISTEMA. Removing R
        /// sets its TB_SISTEMA to null, but R.CO_SISTEMA keeps the old number.
        /// </summary>
        private void FixupTB_RECURSO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_RECURSO item in e.NewItems)
                {
                    item.TB_SISTEMA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_RECURSO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_SISTEMA, this))
                    {
                        item.TB_SISTEMA = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// The exception and profile handlers repeat this pattern for their item types.
        /// </summary>
        private void FixupTB_EXCECAO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_EXCECAO item in e.NewItems)
                {
                    item.TB_SISTEMA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_EXCECAO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_SISTEMA, this))
                    {
                        item.TB_SISTEMA = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// This FixupTB_PERFIL is the change handler for this system's profile collection, separate
        /// from the same-named methods in the link classes.
        /// </summary>
        private void FixupTB_PERFIL(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_PERFIL item in e.NewItems)
                {
                    item.TB_SISTEMA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_PERFIL item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_SISTEMA, this))
                    {
                        item.TB_SISTEMA = null;
                    }
                }
            }
        }

        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// Runs every attribute validator on this object and returns their messages one per line,
        /// or an empty string when all pass. Nothing is cached, so each read validates again.
        /// </summary>
        public string Error
        {
            get { return PocoUtil.GetError(this); }
        }

        /// <summary>
        /// Returns the message of the first validation result whose key equals columnName, or an
        /// empty string. For example, a result keyed DS_NOME is returned when the argument is
        /// DS_NOME.
        /// </summary>
        public string this[string columnName]
        {
            get { return PocoUtil.GetErroColumn(this, columnName); }
        }

        #endregion
    }
}
