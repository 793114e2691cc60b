/*
 * Carries one result row made only of data-contract properties. CO_EMPRESTIMO and
 * CO_EMPRESTIMO_ITEM identify the row, priority and last-event codes come with their DS_ texts,
 * and each CO_ storage level from estante to caixa administrativa pairs with a DS_ text. It has
 * the same members and types as RecuperarEmprestimosEmAtendimento_Result, with CO_PALLET and
 * DS_PALLET placed beside the prateleira fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace WelvoZo.Corporativo.POCO
{
    [Serializable()]
    [DataContract(IsReference = true)]
    public class RecuperarEmprestimosEmAtendimentoNovaUnidade_Result
    {
        /// <summary>
        /// The int, byte and DateTime members cannot be null and default to 0 or DateTime.MinValue
        /// when unset, while the Nullable members keep null for absent values.
        /// </summary>
        [DataMember]
        public int CO_EMPRESTIMO { get; set; }

        [DataMember]
        public byte CO_PRIORIDADE { get; set; }

        [DataMember]
        public string DS_PRIORIDADE { get; set; }

        [DataMember]
        public System.DateTime DT_SOLICITACAO { get; set; }

        [DataMember]
        public System.DateTime DT_VENCIMENTO { get; set; }

        [DataMember]
        public Nullable<short> CO_ESCANINHO { get; set; }

        [DataMember]
        public int CO_EMPRESTIMO_ITEM { get; set; }

        [DataMember]
        public Nullable<long> CO_ITEM { get; set; }

        [DataMember]
        public string ST_TIPO { get; set; }

        [DataMember]
        public byte CO_TIPO_GRUPO { get; set; }

        [DataMember]
        public byte CO_EVENTO_ULTIMO { get; set; }

        [DataMember]
        public string DS_EVENTO_ULTIMO { get; set; }

        [DataMember]
        public System.DateTime DT_EVENTO_ULTIMO { get; set; }

        [DataMember]
        public Nullable<int> CO_GRUPO_PAI { get; set; }

        [DataMember]
        public string DS_DESCRICAO { get; set; }

        [DataMember]
        public Nullable<int> CO_ESTANTE { get; set; }

        [DataMember]
        public Nullable<int> CO_MODULO { get; set; }

        [DataMember]
        public Nullable<int> CO_PRATELEIRA { get; set; }

        [DataMember]
        public Nullable<int> CO_PALLET { get; set; }

        [DataMember]
        public Nullable<int> CO_CAIXA { get; set; }

        [DataMember]
        public Nullable<int> CO_CAIXA_ADMINISTRATIVA { get; set; }

        [DataMember]
        public string DS_ESTANTE { get; set; }

        [DataMember]
        public string DS_MODULO { get; set; }

        [DataMember]
        public string DS_PRATELEIRA { get; set; }

        [DataMember]
        public string DS_PALLET { get; set; }

        [DataMember]
        public string DS_CAIXA { get; set; }

        [DataMember]
        public string DS_CAIXA_ADMINISTRATIVA { get; set; }

        /// <summary>
        /// Nullable, so a row with no destination unit for its last tramite holds null.
        /// </summary>
        [DataMember]
        public Nullable<short> CO_UNIDADE_DESTINO_ULTIMO_TRAMITE { get; set; }
    }
}
