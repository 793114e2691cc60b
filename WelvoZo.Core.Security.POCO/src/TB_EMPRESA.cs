/*
 * Holds one company record and its two child collections, areas and positions. Both collections
 * are created on first read and raise fixups that keep each child's TB_EMPRESA pointing at the
 * company whose collection holds it. The children's own setters then add themselves to the
 * collection and copy CO_SEQ_EMPRESA into their CO_EMPRESA key. Links can therefore be made from
 * either side: adding an area here or assigning the company on the area ends in the same state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections.Specialized;
namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_AREA))]
    [KnownType(typeof(TB_CARGO))]
    [DataContract(IsReference=true)]
    public class TB_EMPRESA
    {
        #region Primitive Properties
    
        /// <summary>
        /// Children compare this id with their CO_EMPRESA key. Changing it after children are
        /// linked does not update their keys.
        /// </summary>
        [DataMember]
        public virtual int CO_SEQ_EMPRESA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_EMPRESA
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        private ICollection<TB_AREA> _tB_AREA;
        [DataMember]
        public virtual ICollection<TB_AREA> TB_AREA
        {
            get
            {
                // Lazy creation attaches FixupTB_AREA before the collection is handed out, so even
                // the first Add made by an area's own fixup is seen here.
                if (_tB_AREA == null)
                {
                    var newCollection = new FixupCollection<TB_AREA>();
                    newCollection.CollectionChanged += FixupTB_AREA;
                    _tB_AREA = newCollection;
                }
                return _tB_AREA;
            }
            set
            {
                if (!ReferenceEquals(_tB_AREA, value))
                {
                    // Swapping the collection detaches the handler from the old one and attaches
                    // it to the new one if it is a FixupCollection. Areas already in either
                    // collection are not touched.
                    var previousValue = _tB_AREA as FixupCollection<TB_AREA>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_AREA;
                    }
                    _tB_AREA = value;
                    var newValue = value as FixupCollection<TB_AREA>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_AREA;
                    }
                }
            }
        }
        private ICollection<TB_CARGO> _tB_CARGO;
        [DataMember]
        public virtual ICollection<TB_CARGO> TB_CARGO
        {
            get
            {
                if (_tB_CARGO == null)
                {
                    var newCollection = new FixupCollection<TB_CARGO>();
                    newCollection.CollectionChanged += FixupTB_CARGO;
                    _tB_CARGO = newCollection;
                }
                return _tB_CARGO;
            }
            set
            {
                // Same handler move as the area collection. Positions in the replaced collection
                // keep pointing at this company until they are changed one by one.
                if (!ReferenceEquals(_tB_CARGO, value))
                {
                    var previousValue = _tB_CARGO as FixupCollection<TB_CARGO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_CARGO;
                    }
                    _tB_CARGO = value;
                    var newValue = value as FixupCollection<TB_CARGO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_CARGO;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// Each new area is pointed at this company. The area's setter then adds it back here, and
        /// the Contains check there keeps it from being added a second time.
        /// </summary>
        private void FixupTB_AREA(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_AREA item in e.NewItems)
                {
                    item.TB_EMPRESA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_AREA item in e.OldItems)
                {
                    // Removal unlinks only areas that still reference this company. An area
                    // reassigned elsewhere first, whose own fixup removed it here, is left alone.
                    if (ReferenceEquals(item.TB_EMPRESA, this))
                    {
                        item.TB_EMPRESA = null;
                    }
                }
            }
        }
    
        private void FixupTB_CARGO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_CARGO item in e.NewItems)
                {
                    // Assigning the company through the position's setter also copies this
                    // company's id into the position's key.
                    item.TB_EMPRESA = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_CARGO item in e.OldItems)
                {
                    if (ReferenceEquals(item.TB_EMPRESA, this))
                    {
                        item.TB_EMPRESA = null;
                    }
                }
            }
        }

        #endregion
    }
}
