/*
 * Serializable receipt-type group carrying its name, product/document-type code, image count,
 * documents, sort list, paging state and search filter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Util.Paginacao;

namespace WelvoZo.Corporativo.POCO.Retorno
{
    [Serializable,
    DataContractAttribute(IsReference = true)]
    public class TipoDeRecibo
    {
        [DataMemberAttribute]
        public string Nome { get; set; }
        [DataMemberAttribute]
        public Int32 CodigoProdutoTipoDoc { get; set; }
        [DataMemberAttribute]
        public Boolean TipoEhUmMeta { get; set; }
        [DataMemberAttribute]
        public int? QuantidadeDeImagens { get; set; }
        [DataMemberAttribute]
        public IList<TB_DOCUMENTOS> Documentos { get; set; }

        private List<Pesquisa.ItemOrdenacao> _listaOrdenacao;
        [DataMemberAttribute]
        public List<Pesquisa.ItemOrdenacao> ListaOrdenacao
        {
            get
            {
                // Created on first read, so the getter never returns null; assigning null just
                // makes the next read create a fresh empty list.
                return _listaOrdenacao ?? (_listaOrdenacao = new List<Pesquisa.ItemOrdenacao>());
            }
            set
            {
                _listaOrdenacao = value;
            }
        }

        [DataMemberAttribute]
        public PaginacaoControl Paginacao { get; set; }
        [DataMemberAttribute]
        public Pesquisa.Documento Filter { get; set; }

        /// <summary>
        /// Gives 0 for a null or empty name, and otherwise the name's string hash. Equal names
        /// therefore share a code within a process, while different names can still collide.
        /// </summary>
        public int ObterCodigo()
        {
            if (string.IsNullOrEmpty(Nome))
            {
                return 0;
            }

            return Nome.GetHashCode();
        }
    }
}
