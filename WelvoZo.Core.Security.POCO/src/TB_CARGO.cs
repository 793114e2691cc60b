/*
 * Holds one position record for data-contract serialization. It keeps the company reference, the
 * int CO_EMPRESA key and the company's TB_CARGO collection consistent, and keeps each user's
 * TB_CARGO pointing back at whichever position's collection holds it. Assigning TB_EMPRESA
 * triggers FixupTB_EMPRESA. Changes to the lazily created user collection trigger FixupTB_USUARIO.
 * Assigning a key that no longer matches the linked company drops that reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.Specialized;
namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_EMPRESA))]
    [KnownType(typeof(TB_USUARIO))]
    [DataContract(IsReference=true)]
    public class TB_CARGO
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual decimal CO_SEQ_CARGO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_CARGO
        {
            get;
            set;
        }

        private int _cO_EMPRESA;
        [DataMember]
        public virtual int CO_EMPRESA
        {
            get { return _cO_EMPRESA; }
            set
            {
                // Setting the same key again does nothing. A different key, such as 4 while
                // company 2 is linked, nulls TB_EMPRESA through its setter before the key is
                // stored.
                if (_cO_EMPRESA != value)
                {
                    if (TB_EMPRESA != null && TB_EMPRESA.CO_SEQ_EMPRESA != value)
                    {
                        TB_EMPRESA = null;
                    }
                    _cO_EMPRESA = value;
                }
            }
        }

        #endregion

        #region Navigation Properties
    
        private TB_EMPRESA _tB_EMPRESA;
        [DataMember]
        public virtual TB_EMPRESA TB_EMPRESA
        {
            get { return _tB_EMPRESA; }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESA, value))
                {
                    var previousValue = _tB_EMPRESA;
                    _tB_EMPRESA = value;
                    FixupTB_EMPRESA(previousValue);
                }
            }
        }
    
        private ICollection<TB_USUARIO> _tB_USUARIO;
        [DataMember]
        public virtual ICollection<TB_USUARIO> TB_USUARIO
        {
            get
            {
                // Lazy creation attaches the handler once, so every later Add or Remove on the
                // collection reaches FixupTB_USUARIO.
                if (_tB_USUARIO == null)
                {
                    var newCollection = new FixupCollection<TB_USUARIO>();
                    newCollection.CollectionChanged += FixupTB_USUARIO;
                    _tB_USUARIO = newCollection;
                }
                return _tB_USUARIO;
            }
            set
            {
                if (!ReferenceEquals(_tB_USUARIO, value))
                {
                    // The handler is moved off the old collection so that edits to it no longer
                    // change users' TB_CARGO. Items in either collection are not re-pointed by the
                    // swap.
                    var previousValue = _tB_USUARIO as FixupCollection<TB_USUARIO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_USUARIO;
                    }
                    _tB_USUARIO = value;
                    var newValue = value as FixupCollection<TB_USUARIO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_USUARIO;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup
    
        private void FixupTB_EMPRESA(TB_EMPRESA previousValue)
        {
            // The Contains checks keep the company collections free of duplicates and avoid
            // removing a position that is not there. Adding here also re-enters this class through
            // the company's handler, which assigns the same company and stops at the identity
            // check.
            if (previousValue != null && previousValue.TB_CARGO.Contains(this))
            {
                previousValue.TB_CARGO.Remove(this);
            }
    
            if (TB_EMPRESA != null)
            {
                if (!TB_EMPRESA.TB_CARGO.Contains(this))
                {
                    TB_EMPRESA.TB_CARGO.Add(this);
                }

                // The key is copied from the company only when it differs, and the key setter then
                // sees a matching company and keeps the reference.
                if (CO_EMPRESA != TB_EMPRESA.CO_SEQ_EMPRESA)
                {
                    CO_EMPRESA = TB_EMPRESA.CO_SEQ_EMPRESA;
                }
            }
        }
    
        private void FixupTB_USUARIO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_USUARIO item in e.NewItems)
                {
                    item.TB_CARGO = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_USUARIO item in e.OldItems)
                {
                    // A removed user loses its position only if it still points at this one.
                    if (ReferenceEquals(item.TB_CARGO, this))
                    {
                        item.TB_CARGO = null;
                    }
                }
            }
        }

        #endregion
    }
}
