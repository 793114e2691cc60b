using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 100

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// Entidade que representa a tabela TB_MENU contida no banco de dados de Segurança
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_SISTEMA))]
    [KnownType(typeof(TB_MENU))]
    [KnownType(typeof(TB_RECURSO))]
    public class TB_MENU
    {
        /// <summary>
        /// Key of this menu. Submenus copy it into their own CO_MENU_PAI when linked through
        /// TB_MENU2.
        /// </summary>
        private decimal _cO_SEQ_MENU;
        private System.Nullable<decimal> _cO_MENU_PAI;
        private string _dS_NOME;
        private int _nU_ORDEM;
        private string _dS_DICA;
        private string _cO_ATALHO;
        private string _dS_URL_IMAGEM;
        private System.Nullable<decimal> _cO_RECURSO;
        private int _cO_SISTEMA;
        private TB_SISTEMA _tB_SISTEMA;
        private System.Collections.Generic.ICollection<TB_MENU> _tB_MENU1;
        private TB_MENU _tB_MENU2;
        private TB_RECURSO _tB_RECURSO;
        /// <summary>
        /// Is true only while an FK setter runs. It tells the Fixup methods not to overwrite the
        /// key that is being assigned.
        /// </summary>
        private bool _settingFK;
    
        /// <summary>
        /// Campo CO_SEQ_MENU que representa a chave da tabela no banco de dados. 
        /// </summary>
        [DataMember()]
        public virtual decimal CO_SEQ_MENU
        {
            get { return _cO_SEQ_MENU; }
            set { _cO_SEQ_MENU = value; }
        }

        /// <summary>
        /// Campo CO_MENU_PAI que representa o Código do Menu Pai.
        /// </summary>
        [DataMember()]
        public virtual System.Nullable<decimal> CO_MENU_PAI
        {
            get { return _cO_MENU_PAI; }
            set
            {
                try
                {
                    // Set before TB_MENU2 is cleared below. That way FixupTB_MENU2 skips its
                    // null-out branch and the new value written afterwards is not lost.
                    _settingFK = true;
                    if (_cO_MENU_PAI != value)
                    {
                        // Drops the parent object only when it no longer matches the new key.
                        // Setting the key to the current parent's CO_SEQ_MENU keeps the link.
                        if (TB_MENU2 != null && TB_MENU2.CO_SEQ_MENU != value)
                        {
                            TB_MENU2 = null;
                        }
                        _cO_MENU_PAI = value;
                    }
                }
                finally
                {
                    // Reset in finally so an exception from the fixups cannot leave later
                    // navigation changes unable to clear the key.
                    _settingFK = false;
                }
            }
        }

        /// <summary>
        /// Campo DS_NOME que representa o Nome do Menu exibido na tela.
        /// </summary>
        [DataMember()]
        public virtual string DS_NOME
        {
            get { return _dS_NOME; }
            set { _dS_NOME = value; }
        }

        /// <summary>
        /// Campo NU_ORDEM que representa a ordem em que este Menu será exibido em relação aos demais Submenus do mesmo Menu Pai.
        /// </summary>
        [DataMember()]
        public virtual int NU_ORDEM
        {
            get { return _nU_ORDEM; }
            set { _nU_ORDEM = value; }
        }

        /// <summary>
        /// Campo DS_DICA que representa o texto da Descrição do Menu (Tooltip)
        /// </summary>
        [DataMember()]
        public virtual string DS_DICA
        {
            get { return _dS_DICA; }
            set { _dS_DICA = value; }
        }

        /// <summary>
        /// Campo CO_ATALHO que representa um Código rápido para o acesso do Menu
        /// </summary>
        [DataMember()]
        public virtual string CO_ATALHO
        {
            get { return _cO_ATALHO; }
            set { _cO_ATALHO = value; }
        }

        /// <summary>
        /// Campo DS_URL_IMAGEM que representa a URL da imagem (ícone) do Menu 
        /// </summary>
        [DataMember()]
        public virtual string DS_URL_IMAGEM
        {
            get { return _dS_URL_IMAGEM; }
            set { _dS_URL_IMAGEM = value; }
        }

        /// <summary>
        /// Campo CO_RECURSO que representa a referência do Recurso ao qual o menu está apontando.
        /// </summary>
        [DataMember()]
        public virtual System.Nullable<decimal> CO_RECURSO
        {
            get { return _cO_RECURSO; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_cO_RECURSO != value)
                    {
                        // Same rule as CO_MENU_PAI: a mismatching TB_RECURSO is detached, and a
                        // matching one stays.
                        if (TB_RECURSO != null && TB_RECURSO.CO_SEQ_RECURSO != value)
                        {
                            TB_RECURSO = null;
                        }
                        _cO_RECURSO = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }

        /// <summary>
        /// Campo CO_SISTEMA que representa o Código do Sistema que o Menu pertence.
        /// </summary>
        [DataMember()]
        public virtual int CO_SISTEMA
        {
            get { return _cO_SISTEMA; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_cO_SISTEMA != value)
                    {
                        // CO_SISTEMA is non-nullable here, so FixupTB_SISTEMA has no branch that
                        // resets it when the system is cleared. The old number stays after
                        // TB_SISTEMA becomes null.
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

        /// <summary>
        /// Campo relacionamento para a classe TB_SISTEMA que representa um Sistema cujo Menu pertence
        /// </summary>
        [DataMember()]
        public virtual TB_SISTEMA TB_SISTEMA
        {
            get { return _tB_SISTEMA; }
            set
            {
                // The reference check stops recursion. Collection fixups set this property again
                // on the same object, and that second call does nothing.
                if (!ReferenceEquals(_tB_SISTEMA, value))
                {
                    var previousValue = _tB_SISTEMA;
                    // The field is assigned before the fixup, because FixupTB_SISTEMA reads the
                    // new value through the property and only gets the old one as a parameter.
                    _tB_SISTEMA = value;
                    FixupTB_SISTEMA(previousValue);
                }
            }
        }

        /// <summary>
        /// Campo relacionamento para a classe TB_MENU que representa um coleção de Submenus deste Menu Pai
        /// </summary>
        [DataMember()]
        public virtual ICollection<TB_MENU> TB_MENU1
        {
            get
            {
                // Created lazily with the handler attached, so Add and Remove on a fresh menu
                // already keep TB_MENU2 of each child in step.
                if (_tB_MENU1 == null)
                {
                    var newCollection = new FixupCollection<TB_MENU>();
                    newCollection.CollectionChanged += FixupTB_MENU1;
                    _tB_MENU1 = newCollection;
                }
                return _tB_MENU1;
            }
            set
            {
                // When the collection is replaced, the handler moves from the old collection to
                // the new one. Any other ICollection type is stored without synchronization. Items
                // already in the new collection are not relinked.
                if (!ReferenceEquals(_tB_MENU1, value))
                {
                    var previousValue = _tB_MENU1 as FixupCollection<TB_MENU>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_MENU1;
                    }
                    _tB_MENU1 = value;
                    var newValue = value as FixupCollection<TB_MENU>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_MENU1;
                    }
                }
            }
        }

        /// <summary>
        /// Campo TB_MENU2 que representa o Menu Pai deste Menu
        /// </summary>
        [DataMember()]
        public virtual TB_MENU TB_MENU2
        {
            get { return _tB_MENU2; }
            set
            {
                if (!ReferenceEquals(_tB_MENU2, value))
                {
                    var previousValue = _tB_MENU2;
                    _tB_MENU2 = value;
                    FixupTB_MENU2(previousValue);
                }
            }
        }

        /// <summary>
        /// Campo TB_RECURSO que representa o Recurso ao qual este menu está apontando.
        /// </summary>
        [DataMember()]
        public virtual TB_RECURSO TB_RECURSO
        {
            get { return _tB_RECURSO; }
            set
            {
                if (!ReferenceEquals(_tB_RECURSO, value))
                {
                    var previousValue = _tB_RECURSO;
                    _tB_RECURSO = value;
                    FixupTB_RECURSO(previousValue);
                }
            }
        }

        private void FixupTB_SISTEMA(TB_SISTEMA previousValue)
        {
            // The Contains checks guard both ways. Adding to a FixupCollection calls back into the
            // owner's handler, which sets this navigation again. The checks also keep the same
            // menu from appearing twice.
            if (previousValue != null && previousValue.TB_MENU.Contains(this))
            {
                previousValue.TB_MENU.Remove(this);
            }

            if (TB_SISTEMA != null)
            {
                if (!TB_SISTEMA.TB_MENU.Contains(this))
                {
                    TB_SISTEMA.TB_MENU.Add(this);
                }
                // Copies the system's key into the FK. Through the CO_SISTEMA setter the key then
                // matches TB_SISTEMA, so the link is kept.
                if (CO_SISTEMA != TB_SISTEMA.CO_SEQ_SISTEMA)
                {
                    CO_SISTEMA = TB_SISTEMA.CO_SEQ_SISTEMA;
                }
            }
        }

        private void FixupTB_MENU2(TB_MENU previousValue)
        {
            // A reparented menu is taken out of its former parent's submenu list before it joins
            // the new one.
            if (previousValue != null && previousValue.TB_MENU1.Contains(this))
            {
                previousValue.TB_MENU1.Remove(this);
            }

            if (TB_MENU2 != null)
            {
                if (!TB_MENU2.TB_MENU1.Contains(this))
                {
                    TB_MENU2.TB_MENU1.Add(this);
                }
                // For example, linking to a parent whose CO_SEQ_MENU is 7 sets CO_MENU_PAI to 7.
                // The setter sees TB_MENU2.CO_SEQ_MENU equal to 7 and leaves the parent attached.
                if (CO_MENU_PAI != TB_MENU2.CO_SEQ_MENU)
                {
                    CO_MENU_PAI = TB_MENU2.CO_SEQ_MENU;
                }
            }
            else if (!_settingFK)
            {
                CO_MENU_PAI = null ;
            }
        }

        private void FixupTB_RECURSO(TB_RECURSO previousValue)
        {
            if (previousValue != null && previousValue.TB_MENU.Contains(this))
            {
                previousValue.TB_MENU.Remove(this);
            }

            if (TB_RECURSO != null)
            {
                if (!TB_RECURSO.TB_MENU.Contains(this))
                {
                    TB_RECURSO.TB_MENU.Add(this);
                }
                if (CO_RECURSO != TB_RECURSO.CO_SEQ_RECURSO)
                {
                    CO_RECURSO = TB_RECURSO.CO_SEQ_RECURSO;
                }
            }
            else if (!_settingFK)
            {
                CO_RECURSO = null ;
            }
        }

        /// <summary>
        /// Keeps each submenu's TB_MENU2 pointing at the menu whose TB_MENU1 holds it.
        /// </summary>
        private void FixupTB_MENU1(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_MENU item in e.NewItems)
                {
                    item.TB_MENU2 = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TB_MENU item in e.OldItems)
                {
                    // A removed item is released only if it still points here. If it has already
                    // moved to another parent, that link stays.
                    if (ReferenceEquals(item.TB_MENU2, this))
                    {
                        item.TB_MENU2 = null;
                    }
                }
            }
        }
    }
}
