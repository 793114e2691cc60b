using System.Collections.Generic;
using System.Runtime.Serialization;

#pragma warning disable 100

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// Classe que representa a tabela TB_SITUACAO_USUARIO do Banco de Dados de Segurança
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(TB_USUARIO))]
    public class TB_SITUACAO_USUARIO
    {
        /// <summary>
        /// The key is short, so codes are limited to -32768..32767.
        /// </summary>
        private short _cO_SITUACAO;
        private string _dS_SITUACAO;
        private ICollection<TB_USUARIO> _tB_USUARIO;
    
        /// <summary>
        /// Campo CO_SITUACAO que representa a chave da tabela no banco de dados.
        /// </summary>
        [DataMember()]
        public virtual short CO_SITUACAO
        {
            get { return _cO_SITUACAO; }
            set { _cO_SITUACAO = value; }
        }

        /// <summary>
        /// Campo DS_SITUACAO que representa a descrição da Situação do Usuário.
        /// </summary>
        [DataMember()]
        public virtual string DS_SITUACAO
        {
            get { return _dS_SITUACAO; }
            set { _dS_SITUACAO = value; }
        }

        /// <summary>
        /// Campo TB_USUARIO que representa a relação de Usuários que está sob esta situação
        /// </summary>
        [DataMember()]
        public virtual ICollection<TB_USUARIO> TB_USUARIO
        {
            // Created lazily with the handler attached, so users added here get
            // TB_SITUACAO_USUARIO set to this status.
            get
            {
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
                // Replacing the collection moves the handler. Users already inside the new
                // collection are not relinked, and a non-FixupCollection value is not synchronized
                // at all.
                if (!ReferenceEquals(_tB_USUARIO, value))
                {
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

        private void FixupTB_USUARIO(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (TB_USUARIO item in e.NewItems)
                {
                    item.TB_SITUACAO_USUARIO = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (TB_USUARIO item in e.OldItems)
                {
                    // A removed user is cleared only if it still points at this status. A user
                    // already moved to another status keeps its new link.
                    if (ReferenceEquals(item.TB_SITUACAO_USUARIO, this))
                    {
                        item.TB_SITUACAO_USUARIO = null;
                    }
                }
            }
        }
    }
}
