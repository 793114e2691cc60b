/*
 * Holds one area record for data-contract serialization and keeps its links consistent in memory.
 * The first link is the company reference, its CO_EMPRESA key and that company's TB_AREA
 * collection. The second is the user collection and each user's TB_AREA back-reference. Assigning
 * TB_EMPRESA runs FixupTB_EMPRESA, which moves this area between company collections and copies
 * the company id into the key. Adding or removing users in the lazily created collection runs
 * FixupTB_USUARIO, which points each user at this area or away from it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.Specialized;

namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_USUARIO))]
    [KnownType(typeof(TB_EMPRESA))]
    [DataContract(IsReference=true)]
    public class TB_AREA
    {
        #region Primitive Properties
    
        [DataMember]
        public virtual decimal CO_SEQ_AREA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_AREA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_SIGLA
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
                // If the new key differs from the linked company's CO_SEQ_EMPRESA, the reference
                // is dropped so key and object never disagree. For example, with company 7 linked,
                // setting the key to 9 leaves TB_EMPRESA null and CO_EMPRESA 9.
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
    
        private ICollection<TB_USUARIO> _tB_USUARIO;
        [DataMember]
        public virtual ICollection<TB_USUARIO> TB_USUARIO
        {
            get
            {
                // Created on first read with the fixup handler attached, so callers always get a
                // collection and never null.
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
                    // Replacing the collection only moves the handler. Users already in the old or
                    // new collection keep their TB_AREA as is, and a collection that is not a
                    // FixupCollection gets no fixup at all.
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
        private TB_EMPRESA _tB_EMPRESA;
        [DataMember]
        public virtual TB_EMPRESA TB_EMPRESA
        {
            get { return _tB_EMPRESA; }
            set
            {
                // The identity check ends the round trip. When the company's collection handler
                // assigns this same company back, nothing runs again.
                if (!ReferenceEquals(_tB_EMPRESA, value))
                {
                    var previousValue = _tB_EMPRESA;
                    _tB_EMPRESA = value;
                    FixupTB_EMPRESA(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup
    
        private void FixupTB_EMPRESA(TB_EMPRESA previousValue)
        {
            if (previousValue != null && previousValue.TB_AREA.Contains(this))
            {
                previousValue.TB_AREA.Remove(this);
            }
    
            // Clearing the company only removes this area from the old collection. CO_EMPRESA is
            // an int and keeps its last value.
            if (TB_EMPRESA != null)
            {
                if (!TB_EMPRESA.TB_AREA.Contains(this))
                {
                    TB_EMPRESA.TB_AREA.Add(this);
                }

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
                    item.TB_AREA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_USUARIO item in e.OldItems)
                {
                    // A removed user is unlinked only if it still points here, so a user already
                    // moved to another area keeps that area.
                    if (ReferenceEquals(item.TB_AREA, this))
                    {
                        item.TB_AREA = null;
                    }
                }
            }
        }

        #endregion
    }
}
