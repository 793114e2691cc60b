/*
 * A plain record with auto-properties only, holding one row under a long key with many descriptive
 * columns. No setter checks or converts input. Columns typed as strings keep whatever characters
 * they are given, while columns typed as nullable numbers lose formatting and read as null when
 * empty.
 */
using System;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO 
{
	[System.Serializable()]
    [System.Runtime.Serialization.DataContract(IsReference=true)]
    public class TB_LOTERICAS
    {
		
		[PrimaryKey]
		[System.Runtime.Serialization.DataMember()]
        public virtual long CO_SEQ_LOTERICAS { get; set; }

		/// <summary>
		/// Every column apart from CO_SEQ_LOTERICAS is either a string or nullable, so only the key
		/// is guaranteed to hold a value.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> CO_CEF { get; set; }

		/// <summary>
		/// NU_CNPJ and NU_INSCRICAO_ESTADUAL are strings while NU_APOLICE is a long?, so the first
		/// two keep formatting characters and leading zeros and the third cannot.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual string NU_CNPJ { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NU_INSCRICAO_ESTADUAL { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> NU_APOLICE { get; set; }

		/// <summary>
		/// DT_INI_VIG and DT_TER_VIG are separate nullable dates, and nothing here checks their
		/// order or that both are present.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<DateTime> DT_INI_VIG { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<DateTime> DT_TER_VIG { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NO_RAZAO_SOCIAL { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NO_FANTASIA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_ENDERECO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NO_BAIRRO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NO_CIDADE { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string SG_UF { get; set; }

		/// <summary>
		/// NU_CEP is an int?, so the digits are stored as a number and leading zeros are lost: an
		/// input of 01310 reads back as 1310.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> NU_CEP { get; set; }

		/// <summary>
		/// NU_DDD, NU_TELEFONE and NU_FAX are strings, so unlike NU_CEP they keep leading zeros and
		/// any separators as given.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual string NU_DDD { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NU_TELEFONE { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string NU_FAX { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_EMAIL { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_CLASSE { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual string DS_ESCNEG { get; set; }

		/// <summary>
		/// The columns from CO_BANCO through NU_DIGITO are separate nullable numbers. Each may be
		/// null on its own, and numeric storage drops any leading zeros.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> CO_BANCO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> CO_AGENCIA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> NU_OPERACAO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> NU_CONTA { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<int> NU_DIGITO { get; set; }

		/// <summary>
		/// NU_TITULO, CO_RAMO and CO_PRODUTO are long?, like CO_CEF, so values above int.MaxValue
		/// (2,147,483,647) fit without overflow.
		/// </summary>
		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> NU_TITULO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> CO_RAMO { get; set; }

		[System.Runtime.Serialization.DataMember()]
        public virtual Nullable<long> CO_PRODUTO { get; set; }
    }

}
