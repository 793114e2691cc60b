/*
 * Holds one queued e-mail, with sender, recipients, copy, subject, body, error text, attempt count
 * and a send flag, plus its attachments. The attachment collection is created on first read with
 * FixupTB_EMAIL_ANEXO attached. Adding an attachment sets its TB_FILA_EMAIL to this entry, which
 * copies this entry's id into the attachment's key. Removing an attachment clears that link only
 * if it still points here.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
namespace WelvoZo.Core.Security.POCO
{
    [KnownType(typeof(TB_EMAIL_ANEXO))]
    [DataContract(IsReference=true)]
    public class TB_FILA_EMAIL
    {
        #region Primitive Properties
    
        /// <summary>
        /// Attachments copy this id into their key when linked. Changing it later does not reach
        /// attachments already linked.
        /// </summary>
        [DataMember]
        public virtual decimal CO_SEQ_FILA_EMAIL
        {
            get;
            set;
        }

        [DataMember]
        public virtual System.DateTime DT_ENTRADA_FILA
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<System.DateTime> DT_ENVIO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_DE
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_PARA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_COPIA
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_ASSUNTO
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_MENSAGEM
        {
            get;
            set;
        }

        [DataMember]
        public virtual string DS_ERRO
        {
            get;
            set;
        }

        [DataMember]
        public virtual Nullable<int> NU_TENTATIVAS
        {
            get;
            set;
        }

        [DataMember]
        public virtual bool ST_ENVIO
        {
            get;
            set;
        }

        #endregion

        #region Navigation Properties
    
        private ICollection<TB_EMAIL_ANEXO> _tB_EMAIL_ANEXO;
        [DataMember]
        public virtual ICollection<TB_EMAIL_ANEXO> TB_EMAIL_ANEXO
        {
            get
            {
                // Attaching the handler at creation means attachments added through this property
                // are linked without any extra call.
                if (_tB_EMAIL_ANEXO == null)
                {
                    var newCollection = new FixupCollection<TB_EMAIL_ANEXO>();
                    newCollection.CollectionChanged += FixupTB_EMAIL_ANEXO;
                    _tB_EMAIL_ANEXO = newCollection;
                }
                return _tB_EMAIL_ANEXO;
            }
            set
            {
                // The handler moves with the collection. Attachments in the old or new collection
                // are not re-pointed, and a collection that is not a FixupCollection gets no
                // fixup.
                if (!ReferenceEquals(_tB_EMAIL_ANEXO, value))
                {
                    var previousValue = _tB_EMAIL_ANEXO as FixupCollection<TB_EMAIL_ANEXO>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupTB_EMAIL_ANEXO;
                    }
                    _tB_EMAIL_ANEXO = value;
                    var newValue = value as FixupCollection<TB_EMAIL_ANEXO>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupTB_EMAIL_ANEXO;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup
    
        /// <summary>
        /// This handler and the attachment's own fixup call each other once. The attachment adds
        /// itself only when it is not already contained, and setting the same entry again stops at
        /// its identity check.
        /// </summary>
        private void FixupTB_EMAIL_ANEXO(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_EMAIL_ANEXO item in e.NewItems)
                {
                    item.TB_FILA_EMAIL = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (TB_EMAIL_ANEXO item in e.OldItems)
                {
                    // Without this check, removing an attachment that was already moved to another
                    // entry would unlink it from that entry.
                    if (ReferenceEquals(item.TB_FILA_EMAIL, this))
                    {
                        item.TB_FILA_EMAIL = null;
                    }
                }
            }
        }

        #endregion
    }
}
