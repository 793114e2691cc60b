/*
 * Models a resource that belongs to a system and a resource type, may sit under a parent resource,
 * and owns profile links, menus and child resources. Keys CO_SISTEMA, TP_RECURSO and
 * CO_RECURSO_PAI are kept consistent with TB_SISTEMA, TB_TIPO_RECURSO and TB_RECURSO2. A reference
 * setter runs a fixup that moves this object between owners' collections and copies the owner's
 * key; a key setter drops a mismatching reference. Collections are FixupCollection instances whose
 * change events set or clear each item's back-reference. The _settingFK flag lets the parent fixup
 * tell a key-driven clear from a direct one.
 */
namespace WelvoZo.Core.Security.POCO
{
    using WelvoZo.Util;
    using Microsoft.Practices.EnterpriseLibrary.Validation;
    using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [KnownType(typeof(TB_TIPO_RECURSO))]
    [KnownType(typeof(RL_TBPERFIL_TBRECURSO))]
    [KnownType(typeof(TB_MENU))]
    [KnownType(typeof(TB_RECURSO))]
    [KnownType(typeof(TB_SISTEMA))]
    [DataContract(IsReference = true)]
    public class TB_RECURSO
    {
        #region Campos de Apoio
        /// <summary>
        /// Carries no DataMember attribute, so the data contract serializer leaves it out; it
        /// exists only on the in-memory object.
        /// </summary>
        public bool IsSelecionado { get; set; }
        #endregion

        /// <summary>
        /// True only while one of the three key setters runs. FixupTB_RECURSO2 reads it to avoid
        /// nulling CO_RECURSO_PAI when the clear came from that setter.
        /// </summary>
        private bool _settingFK;

        #region Primitive Properties

        /// <summary>
        /// Children copy this key into their CO_RECURSO_PAI, and the CO_RECURSO_PAI setter compares
        /// against it.
        /// </summary>
        [DataMember]
        public virtual decimal CO_SEQ_RECURSO
        {
            get;
            set;
        }
    
        [DataMember]
        public virtual int CO_SISTEMA
        {
            get { return _cO_SISTEMA; }
            set
            {
                // The try/finally resets the flag even if clearing TB_SISTEMA throws, so a later
                // direct clear of TB_RECURSO2 is not mistaken for a key-driven one.
                try
                {
                    _settingFK = true;
                    if (_cO_SISTEMA != value)
                    {
                        // A reference whose CO_SEQ_SISTEMA matches the new value is kept. This
                        // lets FixupTB_SISTEMA copy the key without undoing its own assignment.
                        if (TB_SISTEMA != null && TB_SISTEMA.CO_SEQ_SISTEMA != value)
                        {
                            TB_SISTEMA = null;
                        }
                        _cO_SISTEMA = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _cO_SISTEMA;
    
        [DataMember]
        public virtual string DS_NOME
        {
            get;
            set;
        }
    
        [DataMember]
        public virtual string DS_URL
        {
            get;
            set;
        }
    
        [DataMember]
        public virtual string DS_FORM
        {
            get;
            set;
        }
    
        [DataMember]
        public virtual Nullable<decimal> CO_RECURSO_PAI
        {
            get { return _cO_RECURSO_PAI; }
            set
            {
                try
                {
                    _settingFK = true;
                    // The nullable comparison treats two nulls as equal, so assigning null when
                    // the key is already null does nothing. Assigning null over a value clears any
                    // parent, since no CO_SEQ_RECURSO equals null.
                    if (_cO_RECURSO_PAI != value)
                    {
                        // Example: with a parent keyed 3 attached and 5 assigned, TB_RECURSO2 is
                        // set to null under the flag. FixupTB_RECURSO2 removes this resource from
                        // the old parent's TB_RECURSO1 but skips its null assignment, and then 5
                        // is stored.
                        if (TB_RECURSO2 != null && TB_RECURSO2.CO_SEQ_RECURSO != value)
                        {
                            TB_RECURSO2 = null;
                        }
                        _cO_RECURSO_PAI = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private Nullable<decimal> _cO_RECURSO_PAI;

        [DataMember]
        public virtual int TP_RECURSO
        {
            get { return _tP_RECURSO; }
            set
            {
                try
                {
                    _settingFK = true;
                    // Applies the same key-versus-reference rule as CO_SISTEMA, checked against
                    // TB_TIPO_RECURSO.CO_SEQ_TIPO_RECURSO.
                    if (_tP_RECURSO != value)
                    {
                        if (TB_TIPO_RECURSO != null && TB_TIPO_RECURSO.CO_SEQ_TIPO_RECURSO != value)
                        {
                            TB_TIPO_RECURSO = null;
                        }
                        _tP_RECURSO = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        private int _tP_RECURSO;
    
        [DataMember]
        public virtual Nullable<bool> ST_HABILITADO
        {
            get;
            set;
        }
    
        [DataMember]
        public virtual Nullable<bool> ST_VISIVEL
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        [DataMember]
        public virtual ICollection<RL_TBPERFIL_TBRECURSO> RL_TBPERFIL_TBRECURSO
        {
            get
            {
                // Created lazily with FixupRL_TBPERFIL_TBRECURSO subscribed, so adding a link here
                // also points that link's TB_RECURSO at this resource.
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
                // The handler moves from the old FixupCollection to the new one. A collection of
                // another type gets no handler. Items already inside the assigned collection are
                // not fixed up; only later changes are.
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
        private ICollection<RL_TBPERFIL_TBRECURSO> _rL_TBPERFIL_TBRECURSO;
    
        [DataMember]
        public virtual ICollection<TB_MENU> TB_MENU
        {
            get
            {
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
    
        /// <summary>
        /// Holds the resources whose TB_RECURSO2 is this one. FixupTB_RECURSO1 and FixupTB_RECURSO2
        /// keep the two sides matched.
        /// </summary>
        [DataMember]
        public virtual ICollection<TB_RECURSO> TB_RECURSO1
        {
            get
            {
                if (_tB_RECURSO1 == null)
                {
                    var newCollection = new FixupCollection<TB_RECURSO>();
                    newCollection.CollectionChanged += FixupTB_RECURSO1;
                    _tB_RECURSO1 = newCollection;
                }
                return _tB_RECURSO1;
            }
            set
            {
                if (!ReferenceEquals(_tB_RECURSO1, value))
                {
                    var previousValue = _tB_RECURSO1 as FixupCollection<TB_RECURSO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_RECURSO1;
                    }
                    _tB_RECURSO1 = value;
                    var newValue = value as FixupCollection<TB_RECURSO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_RECURSO1;
                    }
                }
            }
        }
        private ICollection<TB_RECURSO> _tB_RECURSO1;
    
        /// <summary>
        /// The parent side of the self-reference, tied to CO_RECURSO_PAI.
        /// </summary>
        [DataMember]
        public virtual TB_RECURSO TB_RECURSO2
        {
            get { return _tB_RECURSO2; }
            set
            {
                if (!ReferenceEquals(_tB_RECURSO2, value))
                {
                    var previousValue = _tB_RECURSO2;
                    _tB_RECURSO2 = value;
                    FixupTB_RECURSO2(previousValue);
                }
            }
        }
        private TB_RECURSO _tB_RECURSO2;
    
        [DataMember]
        public virtual TB_SISTEMA TB_SISTEMA
        {
            get { return _tB_SISTEMA; }
            set
            {
                // Setting the same system again is a no-op, so FixupTB_SISTEMA runs only on an
                // actual change.
                if (!ReferenceEquals(_tB_SISTEMA, value))
                {
                    var previousValue = _tB_SISTEMA;
                    _tB_SISTEMA = value;
                    FixupTB_SISTEMA(previousValue);
                }
            }
        }
        private TB_SISTEMA _tB_SISTEMA;
    
        [DataMember]
        public virtual TB_TIPO_RECURSO TB_TIPO_RECURSO
        {
            get { return _tB_TIPO_RECURSO; }
            set
            {
                if (!ReferenceEquals(_tB_TIPO_RECURSO, value))
                {
                    var previousValue = _tB_TIPO_RECURSO;
                    _tB_TIPO_RECURSO = value;
                    FixupTB_TIPO_RECURSO(previousValue);
                }
            }
        }
        private TB_TIPO_RECURSO _tB_TIPO_RECURSO;

        #endregion

        #region Association Fixup

        /// <summary>
        /// Unlike the system and type fixups, clearing the parent also nulls CO_RECURSO_PAI, which
        /// is nullable, but only when the clear is direct. Inside the CO_RECURSO_PAI setter,
        /// _settingFK suppresses this so the incoming value is not overwritten.
        /// </summary>
        private void FixupTB_RECURSO2(TB_RECURSO previousValue)
        {
            if (previousValue != null && previousValue.TB_RECURSO1.Contains(this))
            {
                previousValue.TB_RECURSO1.Remove(this);
            }
    
            if (TB_RECURSO2 != null)
            {
                if (!TB_RECURSO2.TB_RECURSO1.Contains(this))
                {
                    TB_RECURSO2.TB_RECURSO1.Add(this);
                }
                if (CO_RECURSO_PAI != TB_RECURSO2.CO_SEQ_RECURSO)
                {
                    CO_RECURSO_PAI = TB_RECURSO2.CO_SEQ_RECURSO;
                }
            }
            else if (!_settingFK)
            {
                CO_RECURSO_PAI = null;
            }
        }
    
        private void FixupTB_SISTEMA(TB_SISTEMA previousValue)
        {
            if (previousValue != null && previousValue.TB_RECURSO.Contains(this))
            {
                previousValue.TB_RECURSO.Remove(this);
            }
    
            // Clearing TB_SISTEMA removes this resource from the old system but leaves CO_SISTEMA
            // at its last value; there is no null branch as in the parent fixup.
            if (TB_SISTEMA != null)
            {
                if (!TB_SISTEMA.TB_RECURSO.Contains(this))
                {
                    TB_SISTEMA.TB_RECURSO.Add(this);
                }
                if (CO_SISTEMA != TB_SISTEMA.CO_SEQ_SISTEMA)
                {
                    CO_SISTEMA = TB_SISTEMA.CO_SEQ_SISTEMA;
                }
            }
        }
    
        /// <summary>
        /// Follows the same steps as FixupTB_SISTEMA for the resource type, copying
        /// CO_SEQ_TIPO_RECURSO into TP_RECURSO.
        /// </summary>
        private void FixupTB_TIPO_RECURSO(TB_TIPO_RECURSO previousValue)
        {
            if (previousValue != null && previousValue.TB_RECURSO.Contains(this))
            {
                previousValue.TB_RECURSO.Remove(this);
            }
    
            if (TB_TIPO_RECURSO != null)
            {
                if (!TB_TIPO_RECURSO.TB_RECURSO.Contains(this))
                {
                    TB_TIPO_RECURSO.TB_RECURSO.Add(this);
                }
                if (TP_RECURSO != TB_TIPO_RECURSO.CO_SEQ_TIPO_RECURSO)
                {
                    TP_RECURSO = TB_TIPO_RECURSO.CO_SEQ_TIPO_RECURSO;
                }
            }
        }

        /// <summary>
        /// Runs on each change of RL_TBPERFIL_TBRECURSO. Added links get this resource as
        /// TB_RECURSO. Removed ones are cleared only if they still point here, so a link already
        /// moved to another resource keeps its new owner.
        /// </summary>
        private void FixupRL_TBPERFIL_TBRECURSO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (RL_TBPERFIL_TBRECURSO item in e.NewItems)
                {
                    item.TB_RECURSO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (RL_TBPERFIL_TBRECURSO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_RECURSO, this))
                    {
                        item.TB_RECURSO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Handles menus the same way, through each menu's TB_RECURSO.
        /// </summary>
        private void FixupTB_MENU(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_MENU item in e.NewItems)
                {
                    item.TB_RECURSO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_MENU item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_RECURSO, this))
                    {
                        item.TB_RECURSO = null;
                    }
                }
            }
        }
    
        /// <summary>
        /// Adding child C sets C.TB_RECURSO2 to this resource. C's fixup adds C to TB_RECURSO1 only
        /// if Contains reports it missing, then copies CO_SEQ_RECURSO into C.CO_RECURSO_PAI.
        /// Removing C sets C.TB_RECURSO2 to null, and since C's _settingFK is false then,
        /// C.CO_RECURSO_PAI becomes null.
        /// </summary>
        private void FixupTB_RECURSO1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_RECURSO item in e.NewItems)
                {
                    item.TB_RECURSO2 = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_RECURSO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_RECURSO2, this))
                    {
                        item.TB_RECURSO2 = null;
                    }
                }
            }
        }

        #endregion

    }
}
