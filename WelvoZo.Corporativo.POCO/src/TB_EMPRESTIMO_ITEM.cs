/*
 * Models one item of a loan, which may point at a document, a group, an event and a parent item of
 * its own type, and builds a display number for it. Each foreign-key setter clears its navigation
 * object when the new key no longer matches that object's own key, while navigation setters store
 * the object without updating the key. Collection properties create empty lists on first read.
 * NUMERO_FORMATADO reads ST_TIPO together with CO_DOCUMENTO or CO_GRUPO, so those need values
 * before it is first read, and the result is cached afterwards.
 */
using System;
using System.Collections.Generic;
using WelvoZo.Util;
using WelvoZo.Util.Attributes;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// IsReference lets an item that links to itself, to its parent item and to collections of
    /// related items serialize without endless nesting, and a known type is listed for each linked
    /// class.
    /// </summary>
    [Serializable]
    [KnownType(typeof(TB_AGRUPADOR))]
    [KnownType(typeof(TB_DOCUMENTOS))]
    [KnownType(typeof(TB_EVENTO_ITEM))]
    [KnownType(typeof(TB_EMPRESTIMO))]
    [KnownType(typeof(TB_EMPRESTIMO_ITEM))]
    [DataContract(IsReference = true)]
    public class TB_EMPRESTIMO_ITEM
    {
        /// <summary>
        /// This is the cache for NUMERO_FORMATADO; null or empty means the number has not been
        /// built yet.
        /// </summary>
        private string _nuFormatado = null;
        [DataMember]
        public string NUMERO_FORMATADO
        {
            get
            {
                // Type "2" builds from CO_DOCUMENTO with prefix DC, and types "3", "5" and "4"
                // build from CO_GRUPO with CX, CA and PC. Any other ST_TIPO, null included,
                // returns the cache as it is. The chosen key must have a value, because .Value on
                // an empty Nullable throws InvalidOperationException.
                if (string.IsNullOrEmpty(_nuFormatado) && ST_TIPO == "2")
                {
                    int dig = PocoUtil.CapturarDigito((int)CO_DOCUMENTO.Value);
                    // The key is zero-padded to nine characters and PocoUtil's check digit is
                    // appended after a hyphen. For example, CO_DOCUMENTO 1234 gives DC000001234-
                    // followed by that digit. Keys longer than nine digits are not cut.
                    _nuFormatado = string.Format("DC{0}-{1}", CO_DOCUMENTO.ToString().PadLeft(9, '0'), dig);
                }
                else if (string.IsNullOrEmpty(_nuFormatado) && ST_TIPO == "3")
                {
                    int dig = PocoUtil.CapturarDigito((int)CO_GRUPO.Value);
                    _nuFormatado = string.Format("CX{0}-{1}", CO_GRUPO.ToString().PadLeft(9, '0'), dig);
                }
                else if (string.IsNullOrEmpty(_nuFormatado) && ST_TIPO == "5")
                {
                    int dig = PocoUtil.CapturarDigito((int)CO_GRUPO.Value);
                    _nuFormatado = string.Format("CA{0}-{1}", CO_GRUPO.ToString().PadLeft(9, '0'), dig);
                }
                else if (string.IsNullOrEmpty(_nuFormatado) && ST_TIPO == "4")
                {
                    int dig = PocoUtil.CapturarDigito((int)CO_GRUPO.Value);
                    _nuFormatado = string.Format("PC{0}-{1}", CO_GRUPO.ToString().PadLeft(9, '0'), dig);
                }

                // The value is kept until the setter replaces it, so later changes to ST_TIPO,
                // CO_DOCUMENTO or CO_GRUPO do not alter it; setting null or an empty string makes
                // the next read rebuild it.
                return _nuFormatado;
            }
            set
            {
                // A value assigned here, as deserialization does for this data member, takes
                // precedence over building one.
                _nuFormatado = value;
            }
        }

        [PrimaryKey]
        [DataMember]
		public virtual int CO_SEQ_EMPRESTIMO_ITEM { get; set; }

        private int _cO_EMPRESTIMO;
        [DataMember]
        public virtual int CO_EMPRESTIMO
        {
            get { return _cO_EMPRESTIMO; }
            // Changing the key clears TB_EMPRESTIMO only if that loan's CO_SEQ_EMPRESTIMO differs
            // from the new value; writing the same key does nothing.
            set
            {
                if (_cO_EMPRESTIMO != value)
                {
                    if (TB_EMPRESTIMO != null)
                    {
                        if (TB_EMPRESTIMO.CO_SEQ_EMPRESTIMO != value)
                        {
                            TB_EMPRESTIMO = null;
                        }
                    }
                    _cO_EMPRESTIMO = value;
                }
            }
        }

        private Nullable<long> _cO_DOCUMENTO;
        [DataMember]
        public virtual Nullable<long> CO_DOCUMENTO
        {
            get { return _cO_DOCUMENTO; }
            // For this nullable key, setting null detaches any TB_DOCUMENTOS, because null never
            // equals its CO_SEQ_DOCUMENTO.
            set
            {
                if (_cO_DOCUMENTO != value)
                {
                    if (TB_DOCUMENTOS != null)
                    {
                        if (TB_DOCUMENTOS.CO_SEQ_DOCUMENTO != value)
                        {
                            TB_DOCUMENTOS = null;
                        }
                    }
                    _cO_DOCUMENTO = value;
                }
            }
        }

        private Nullable<int> _cO_GRUPO;
        [DataMember]
        public virtual Nullable<int> CO_GRUPO
        {
            get { return _cO_GRUPO; }
            // This key is paired with TB_AGRUPADOR through CO_SEQ_GRUPO, and it is also the number
            // NUMERO_FORMATADO uses for types 3, 4 and 5.
            set
            {
                if (_cO_GRUPO != value)
                {
                    if (TB_AGRUPADOR != null)
                    {
                        if (TB_AGRUPADOR.CO_SEQ_GRUPO != value)
                        {
                            TB_AGRUPADOR = null;
                        }
                    }
                    _cO_GRUPO = value;
                }
            }
        }

        [DataMember]
        public virtual Nullable<int> CO_SISDOC { get; set; }
        [DataMember]
        public virtual string ST_TIPO { get; set; }

        private Nullable<int> _cO_ULTIMO_EVENTO;
        [DataMember]
        public virtual Nullable<int> CO_ULTIMO_EVENTO
        {
            get { return _cO_ULTIMO_EVENTO; }
            // This key pairs with TB_EVENTO_ITEM1 rather than with the TB_EVENTO_ITEM collection,
            // and it is matched on CO_SEQ_EVENTO_ITEM.
            set
            {
                if (_cO_ULTIMO_EVENTO != value)
                {
                    if (TB_EVENTO_ITEM1 != null)
                    {
                        if (TB_EVENTO_ITEM1.CO_SEQ_EVENTO_ITEM != value)
                        {
                            TB_EVENTO_ITEM1 = null;
                        }
                    }
                    _cO_ULTIMO_EVENTO = value;
                }
            }
        }

        [DataMember]
        public virtual Nullable<decimal> CO_USUARIO_ATENDIMENTO { get; set; }

        private Nullable<int> _cO_EMPRESTIMO_ITEM_PAI;
        [DataMember]
        public virtual Nullable<int> CO_EMPRESTIMO_ITEM_PAI
        {
            get { return _cO_EMPRESTIMO_ITEM_PAI; }
            // This key points at another TB_EMPRESTIMO_ITEM; the paired object is
            // TB_EMPRESTIMO_ITEM2, compared by its CO_SEQ_EMPRESTIMO_ITEM.
            set
            {
                if (_cO_EMPRESTIMO_ITEM_PAI != value)
                {
                    if (TB_EMPRESTIMO_ITEM2 != null)
                    {
                        if (TB_EMPRESTIMO_ITEM2.CO_SEQ_EMPRESTIMO_ITEM != value)
                        {
                            TB_EMPRESTIMO_ITEM2 = null;
                        }
                    }
                    _cO_EMPRESTIMO_ITEM_PAI = value;
                }
            }
        }

        [DataMember]
        public virtual string DS_LOCALIZACAO { get; set; }

        private TB_AGRUPADOR _tB_AGRUPADOR;
        [DataMember]
        public virtual TB_AGRUPADOR TB_AGRUPADOR
        {
            get { return _tB_AGRUPADOR; }
            set
            {
                if (!ReferenceEquals(_tB_AGRUPADOR, value))
                {
                    _tB_AGRUPADOR = value;
                }
            }
        }

        private TB_DOCUMENTOS _tB_DOCUMENTOS;
        [DataMember]
        public virtual TB_DOCUMENTOS TB_DOCUMENTOS
        {
            get { return _tB_DOCUMENTOS; }
            set
            {
                if (!ReferenceEquals(_tB_DOCUMENTOS, value))
                {
                    _tB_DOCUMENTOS = value;
                }
            }
        }

        private ICollection<TB_EVENTO_ITEM> _tB_EVENTO_ITEM;
        [DataMember]
        public virtual ICollection<TB_EVENTO_ITEM> TB_EVENTO_ITEM
        {
            // The list is created lazily, so a read never returns null, even after null was
            // assigned.
            get
            {
                if (_tB_EVENTO_ITEM == null)
                {
                    _tB_EVENTO_ITEM = new List<TB_EVENTO_ITEM>();
                }
                return _tB_EVENTO_ITEM;
            }
            set
            {
                if (!ReferenceEquals(_tB_EVENTO_ITEM, value))
                {
                    _tB_EVENTO_ITEM = value;
                }
            }
        }

        private TB_EMPRESTIMO _tB_EMPRESTIMO;
        [DataMember]
        public virtual TB_EMPRESTIMO TB_EMPRESTIMO
        {
            get { return _tB_EMPRESTIMO; }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESTIMO, value))
                {
                    _tB_EMPRESTIMO = value;
                }
            }
        }

        private ICollection<TB_EMPRESTIMO_ITEM> _tB_EMPRESTIMO_ITEM1;
        [DataMember]
        public virtual ICollection<TB_EMPRESTIMO_ITEM> TB_EMPRESTIMO_ITEM1
        {
            get
            {
                if (_tB_EMPRESTIMO_ITEM1 == null)
                {
                    _tB_EMPRESTIMO_ITEM1 = new List<TB_EMPRESTIMO_ITEM>();
                }
                return _tB_EMPRESTIMO_ITEM1;
            }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM1, value))
                {
                    _tB_EMPRESTIMO_ITEM1 = value;
                }
            }
        }

        private TB_EMPRESTIMO_ITEM _tB_EMPRESTIMO_ITEM2;
        [DataMember]
        public virtual TB_EMPRESTIMO_ITEM TB_EMPRESTIMO_ITEM2
        {
            get { return _tB_EMPRESTIMO_ITEM2; }
            set
            {
                if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM2, value))
                {
                    _tB_EMPRESTIMO_ITEM2 = value;
                }
            }
        }

        private TB_EVENTO_ITEM _tB_EVENTO_ITEM1;
        [DataMember]
        public virtual TB_EVENTO_ITEM TB_EVENTO_ITEM1
        {
            get { return _tB_EVENTO_ITEM1; }
            set
            {
                if (!ReferenceEquals(_tB_EVENTO_ITEM1, value))
                {
                    _tB_EVENTO_ITEM1 = value;
                }
            }
        }
    }
}
