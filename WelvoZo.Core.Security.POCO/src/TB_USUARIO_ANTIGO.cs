/*
 * Plain data contract for a user row of TB_USUARIO_ANTIGO, made of auto-properties that are each a
 * DataMember. Unlike the other entities, it has no relation fixups or key syncing, so values are
 * kept exactly as set.
 */
using System;
using System.Runtime.Serialization;
#pragma warning disable 1591

namespace WelvoZo.Core.Security.POCO
{
    /// <summary>
    /// Representa um objeto de Usuário
    /// 
    /// Tabela : TB_USUARIO_ANTIGO
    /// 
    /// </summary>
    [DataContract(IsReference = true)]
    public class TB_USUARIO_ANTIGO
    {
        /// <summary>
        /// The only non-nullable numeric property here, so a new instance holds 0 until it is set.
        /// </summary>
        [DataMember()]
        public virtual decimal cod_usuario { get; set; }
        [DataMember()]
        public virtual string txt_nome { get; set; }
        [DataMember()]
        public virtual string txt_senha { get; set; }
        /// <summary>
        /// Non-nullable, so it defaults to false; by contrast, flag_alterar_senha can be null and
        /// flag_status is a string.
        /// </summary>
        [DataMember()]
        public virtual bool flag_administrador { get; set; }
        [DataMember()]
        public virtual System.Nullable<decimal> id_usuario { get; set; }
        [DataMember()]
        public virtual string txt_email { get; set; }
        [DataMember()]
        public virtual string txt_area { get; set; }
        [DataMember()]
        public virtual System.Nullable<int> flag_alterar_senha { get; set; }
        [DataMember()]
        public virtual System.Nullable<decimal> cod_funcionario { get; set; }
        [DataMember()]
        public virtual string txt_nome_usuario { get; set; }
        [DataMember()]
        public virtual System.Nullable<int> num_matricula { get; set; }
        /// <summary>
        /// The hash and salt are held as strings alongside txt_senha; this class neither derives
        /// nor checks them.
        /// </summary>
        [DataMember()]
        public virtual string char_passwordhash { get; set; }
        [DataMember()]
        public virtual string char_salt { get; set; }
        [DataMember()]
        public virtual string txt_telefone { get; set; }
        [DataMember()]
        public virtual string txt_celular { get; set; }
        [DataMember()]
        public virtual System.Nullable<decimal> num_valor_meta { get; set; }
        [DataMember()]
        public virtual string flag_status { get; set; }
        [DataMember()]
        public virtual System.Nullable<System.DateTime> dat_nascimento { get; set; }
        [DataMember()]
        public virtual string num_rg { get; set; }
        [DataMember()]
        public virtual string txt_orgao_expedidor { get; set; }
        /// <summary>
        /// Stored as a nullable decimal, so any leading zeros of the number are not part of this
        /// value.
        /// </summary>
        [DataMember()]
        public virtual System.Nullable<decimal> num_cpf { get; set; }
        [DataMember()]
        public virtual string txt_cargo { get; set; }
        /// <summary>
        /// Each of these four trailing dates and codes is nullable and set independently, and
        /// nothing here requires them to be filled together.
        /// </summary>
        [DataMember()]
        public virtual System.Nullable<System.DateTime> dat_cadastro { get; set; }
        [DataMember()]
        public virtual System.Nullable<decimal> cod_usuario_cadastro { get; set; }
        [DataMember()]
        public virtual System.Nullable<System.DateTime> dat_confirmacao { get; set; }
        [DataMember()]
        public virtual System.Nullable<decimal> cod_usuario_confirmacao { get; set; }
    }
}
