/*
 * Declares data classes that only hold values: they have no constructors, methods or checks, so
 * each property keeps its type's default (null for the nullable and reference members) until a
 * caller sets it. Every class is marked both [Serializable] and [DataContract(IsReference=true)],
 * so it works with field-based serializers and with DataContractSerializer. Only members with
 * [DataMember] enter the contract, and every property here has one. Several classes pair an
 * Inicial and a Final value of the same kind, and nothing checks that the first comes before the
 * second.
 */
using System;

using System.Runtime.Serialization;

using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using System.ComponentModel.DataAnnotations;
using WelvoZo.Util;
using System.Collections.Generic;

namespace WelvoZo.Corporativo.POCO.Pesquisa
{
    /// <summary>
    /// With IsReference=true, DataContractSerializer writes each instance once and writes later
    /// appearances as references. A GrupoDados or Usuario shared by several objects therefore stays
    /// one object after deserialization. [KnownType] adds the listed types to the set the
    /// serializer will accept for this contract.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(GrupoDados))]
    [KnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
    public class GrupoDadosAgrupador
    {

        [DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public GrupoDados Grupo { get; set; }

		/// <summary>
		/// Unlike the other members, this enum is not nullable, so an unset instance carries the
		/// enum's zero value rather than null and always sends a value.
		/// </summary>
		[DataMember()]
		public WelvoZo.Corporativo.POCO.Enums.TipoGrupo TipoGrupo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

		[DataMember()]
		public bool? Repetir { get; set; }

		[DataMember()]
		public DateTime? DtCadastro { get; set; }

		[DataMember()]
		public Usuario Usuario { get; set; }

		[DataMember()]
		public bool? Contratado { get; set; }

		[DataMember()]
		public bool? Obrigatorio { get; set; }

	}

	/// <summary>
	/// The nullable enum lets a caller leave the item type unset, which serializes as null rather
	/// than as some member of the enum.
	/// </summary>
	[Serializable]
	[DataContract(IsReference=true)]
	public class ItemMalote
	{
		[DataMember()]
		public long? Codigo { get; set; }

		[DataMember()]
		public WelvoZo.Corporativo.POCO.Enums.TipoItemMalote? TipoItemMalote { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

        [DataMember()]
        public string Detalhes { get; set; }
        
    }

    /// <summary>
    /// Codigo is a nullable short, so its range is Int16 and null means no code.
    /// </summary>
    [Serializable]
	[DataContract(IsReference=true)]
	public class TipoAutenticacao
	{
        [DataMember()]
		public short? Codigo { get; set; }

		[DataMember()]
		public string Nome { get; set; }
    }

	[Serializable]
	[DataContract(IsReference=true)]
	public class TipoConferencia
	{
		[DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

	}

	[Serializable()]
	[DataContract(IsReference=true)]
	public class Empresa
	{
		[DataMember()]
		public short? Codigo { get; set; }

		[DataMember()]
		public string Nome { get; set; }

		[DataMember()]
		public string NomeFantasia { get; set; }

	}

	/// <summary>
	/// A flat row of strings under a nullable long key, with no references to other contracts.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
	public class DicionarioDados
	{
		[DataMember()]
		public long? Codigo { get; set; }

		[DataMember()]
		public string NomeTabela { get; set; }

		[DataMember()]
		public string NomeCampo { get; set; }

		[DataMember()]
		public string DescricaoCampo { get; set; }

	}

    /// <summary>
    /// Links one Metadata to one Documento and stores the text in Conteudo. It holds the two
    /// objects, not their keys, so IsReference keeps a Documento shared by many of these rows as
    /// one instance.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Metadata))]
    public class DocumentoMetadata
    {
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Metadata Metadata { get; set; }

        [DataMember()]
        public Documento Documento { get; set; }

        [DataMember()]
        public string Conteudo { get; set; }

    }

    [Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Cidade))]
	public class Endereco
	{
		[DataMember()]
		public long? Codigo { get; set; }

		[DataMember()]
		public string Cep { get; set; }

		[DataMember()]
		public Cidade Cidade { get; set; }

	}

	/// <summary>
	/// Has no Codigo, so instances carry no key of their own. The two quantities are independent
	/// nullable ints.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Unidade))]
	public class Estoque
	{
        [DataMember()]
        public Unidade Unidade { get; set; }

        [DataMember()]
        public int? QtdeDisponivelInicial { get; set; }

        [DataMember()]
        public int? QtdeDisponivelFinal { get; set; }
    }

	/// <summary>
	/// Mixes the row's own fields with start and end bounds for DataCadastro. A single instance can
	/// carry both kinds of value.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Documento))]
	public class DocumentoConferencia
	{
		[DataMember()]
		public long? Codigo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

		[DataMember()]
		public Agrupador Agrupador { get; set; }

		[DataMember()]
		public Documento Documento { get; set; }

		[DataMember()]
		public Fila Fila { get; set; }

		[DataMember()]
		public bool? Revisado { get; set; }

        /// <summary>
        /// SituacaoErro is a nullable byte, so any value it holds is in 0 to 255.
        /// </summary>
        [DataMember()]
        public byte? SituacaoErro { get; set; }

        [DataMember()]
        public int? NumeroSequencialPacote { get; set; }

        [DataMember()]
        public DateTime? DataCadastroInicial { get; set; }

        [DataMember()]
        public DateTime? DataCadastroFinal { get; set; }

        [DataMember()]
        public TipoConferencia TipoConferencia { get; set; }

        [DataMember()]
        public DateTime? DataRevisao { get; set; }

        [DataMember()]
        public MotivoConferencia MotivoConferencia { get; set; }

        
    }

    /// <summary>
    /// Printing times are kept only as a start and end pair. The three references (Documento,
    /// Agrupador, ProdutoTipoDocumento) are separate nullable links, and none is required by the
    /// code.
    /// </summary>
    [Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Agrupador))]
    [KnownType(typeof(ProdutoTipoDocumento))]
    public class Etiqueta
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Documento Documento { get; set; }

        [DataMember()]
        public Agrupador Agrupador { get; set; }

        [DataMember()]
        public ProdutoTipoDocumento ProdutoTipoDocumento { get; set; }

        [DataMember()]
        public DateTime? DtImpressaoInicial { get; set; }

        [DataMember()]
        public DateTime? DtImpressaoFinal { get; set; }
    }

	/// <summary>
	/// Points back to its Emprestimo. Because both classes use IsReference, a loan and several
	/// renewals that share it deserialize to one loan instance.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Emprestimo))]
	public class EmprestimoRenovacao
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Emprestimo Emprestimo { get; set; }

        [DataMember()]
        public DateTime? DataRenovacao { get; set; }

        [DataMember()]
        public DateTime? DataFinal { get; set; }
    }

	/// <summary>
	/// Prioridade, Status and Escaninho are not nullable, so an instance where they were never set
	/// sends 0 for each rather than null. A 0 in these fields cannot be told apart from a real 0.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Unidade))]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(TipoDocumento))]
    public class Emprestimo
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Unidade Unidade { get; set; }

        [DataMember()]
        public Usuario Usuario { get; set; }

        [DataMember()]
        public byte Prioridade { get; set; }

        [DataMember()]
        public byte Status { get; set; }

        [DataMember()]
        public bool? Especial { get; set; }

        [DataMember()]
        public DateTime? DataSolicitacao { get; set; }

        /// <summary>
        /// DataSolicitacao holds a single value, while DataSolicitacaoInicial and
        /// DataSolicitacaoFinal hold a pair. All three are separate members, and none is derived
        /// from another.
        /// </summary>
        [DataMember()]
        public DateTime? DataSolicitacaoInicial { get; set; }

        [DataMember()]
        public DateTime? DataSolicitacaoFinal { get; set; }

        [DataMember()]
        public short Escaninho { get; set; }

        /// <summary>
        /// Holds exactly one EmprestimoItem, not a collection, so each instance carries at most one
        /// item.
        /// </summary>
        [DataMember()]
        public EmprestimoItem Item { get; set; }
    }

	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Usuario))]
	public class GrupoDados
	{
		[DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

		[DataMember()]
		public DateTime? DtCadastro { get; set; }

		[DataMember()]
		public Usuario Usuario { get; set; }

        /// <summary>
        /// This list is not created anywhere in the class, so it is null until a caller assigns
        /// one. Code that reads it must handle null as well as an empty list.
        /// </summary>
        [DataMember()]
        public List<Metadata> Metadatas { get; set; }
    }

	/// <summary>
	/// Has no Codigo. The group and metadata kind themselves are what identify a row in this class.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Usuario))]
    [KnownType(typeof(GrupoDados))]
    [KnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
    public class GrupoDadosMetadata
	{
		[DataMember()]
		public GrupoDados Grupo { get; set; }

		/// <summary>
		/// Despite the name Metadata, this member holds the TipoMetadata enum, not a Metadata
		/// object. It is non-nullable, so it defaults to the enum's zero value.
		/// </summary>
		[DataMember()]
		public WelvoZo.Corporativo.POCO.Enums.TipoMetadata Metadata { get; set; }

		[DataMember()]
		public bool? Principal { get; set; }

		[DataMember()]
		public bool? Contratado { get; set; }

		[DataMember()]
		public bool? Obrigatorio { get; set; }

	}

	/// <summary>
	/// Records one change as ValorAntigo and ValorNovo strings. The change can be tied to a
	/// Documento, a Malote and a DocumentoMetadata, and any of these may be null.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(DocumentoMetadata))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Malote))]
    [KnownType(typeof(Usuario))]
    public class Historico
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Documento Documento { get; set; }

        [DataMember()]
        public Usuario Usuario { get; set; }

        [DataMember()]
        public Malote Malote { get; set; }

        [DataMember()]
        public DocumentoMetadata DocumentoMetadata { get; set; }

        [DataMember()]
        public DateTime? DtAlteracaoInicial { get; set; }

        [DataMember()]
        public DateTime? DtAlteracaoFinal { get; set; }

        [DataMember()]
        public string ValorAntigo { get; set; }

        [DataMember()]
        public string ValorNovo { get; set; }

    }

    /// <summary>
    /// COCEF is kept as a nullable long beside the string Cnpj, so the two members have different
    /// types and neither is checked.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public class Loterica
    {
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public long? COCEF { get; set; }

        [DataMember()]
        public string Cnpj { get; set; }

    }

    /// <summary>
    /// Has no [KnownType] attributes. The declared member types Metadata and ProdutoTipoDocumento
    /// are part of the contract through their members anyway.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    public class MetadataTipoDoc
    {
        [DataMember()]
        public Metadata Metadata { get; set; }

        [DataMember()]
        public ProdutoTipoDocumento ProdutoTipoDoc { get; set; }
    }

	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Empresa))]
    public class ProdutoCliente
	{
		[DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public Empresa Empresa { get; set; }

		[DataMember()]
		public short? Numero { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

		[DataMember()]
		public string DescricaoSigPf { get; set; }
    }

	/// <summary>
	/// Forms a chain or tree through ProdutoTipoDocumentoPai.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Produto))]
    [KnownType(typeof(TipoDocumento))]
    public class ProdutoTipoDocumento
	{
		[DataMember()]
		public int? Codigo { get; set; }

		/// <summary>
		/// Refers to the same class. With IsReference, a parent shared by many children is written
		/// once, and a loop of parents can round-trip instead of recursing forever. A null value
		/// ends the chain.
		/// </summary>
		[DataMember()]
		public ProdutoTipoDocumento ProdutoTipoDocumentoPai { get; set; }

		[DataMember()]
		public Produto Produto { get; set; }

		[DataMember()]
		public TipoDocumento TipoDocumento { get; set; }

    }

	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Documento))]
    public class Proposta
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public string Numero { get; set; }

        [DataMember()]
        public DateTime? DataVendaInicial { get; set; }

        [DataMember()]
        public DateTime? DataVendaFinal { get; set; }

        [DataMember()]
        public Documento Documento { get; set; }
    }

    /// <summary>
    /// Has the same shape as GrupoDadosAgrupador and TGGrupoDados, but keys the group to a
    /// ProdutoTipoDocumento instead of a TipoGrupo.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [KnownType(typeof(ProdutoTipoDocumento))]
    [KnownType(typeof(GrupoDados))]
    [KnownType(typeof(Usuario))]
    public class PTDGrupoDados
    {
        [DataMember()]
        public int? Codigo { get; set; }

        [DataMember()]
        public ProdutoTipoDocumento ProdutoTipoDocumento { get; set; }

        [DataMember()]
        public GrupoDados GrupoDados { get; set; }

        [DataMember()]
        public string Descricao { get; set; }

        [DataMember()]
        public bool? Repetir { get; set; }

        [DataMember()]
        public DateTime? DtCadastro { get; set; }

        [DataMember()]
        public Usuario Usuario { get; set; }
    }

	/// <summary>
	/// Has no Codigo. Both numbers are nullable longs and may be left unset independently.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
	public class SinistroLoterico
	{
        [DataMember()]
        public long? NumeroApolice { get; set; }

        [DataMember()]
        public long? NumeroSinistro { get; set; }

    }

	/// <summary>
	/// Unlike GrupoDadosAgrupador, TipoGrupo here is nullable, and Relacionamento is an extra flag.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(GrupoDados))]
    [KnownType(typeof(Usuario))]
    public class TGGrupoDados
	{
		[DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public WelvoZo.Corporativo.POCO.Enums.TipoGrupo? TipoGrupo { get; set; }

		[DataMember()]
		public GrupoDados GrupoDados { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

		[DataMember()]
		public bool? Repetir { get; set; }

		[DataMember()]
		public bool? Relacionamento { get; set; }

		[DataMember()]
		public DateTime? DtCadastro { get; set; }

		[DataMember()]
		public Usuario Usuario { get; set; }


    }

	/// <summary>
	/// Unlike most classes here, the key CoSeqTipoDocumentoHcp and DtInsercao are not nullable. An
	/// unset instance therefore sends 0 and DateTime.MinValue.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference=true)]
    [KnownType(typeof(TipoDocumento))]
    public class TipoDocumentoHcp
	{
		[DataMember()]
		public Int32 CoSeqTipoDocumentoHcp { get; set; }

		[DataMember()]
		public Int32? CoTipoDocumentoProver { get; set; }

		[DataMember()]
		public TipoDocumento TipoDocumento { get; set; }

		[DataMember()]
		public string CodTipoDocumentoHcp { get; set; }

		[DataMember()]
		public string DsTipoDocumentoHcp { get; set; }

		[DataMember()]
		public string CodSubTipoDocumentoHcp { get; set; }

		[DataMember()]
		public string DsSubTipoDocumentoHcp { get; set; }

		[DataMember()]
		public DateTime DtInsercao { get; set; }

		/// <summary>
		/// A non-nullable bool, so an unset instance reads as false.
		/// </summary>
		[DataMember()]
		public bool BtAtual { get; set; }

	}

	[Serializable()]
	[DataContract(IsReference=true)]
	public class TipoEvento
	{
		[DataMember()]
		public int? Codigo { get; set; }

		[DataMember()]
		public string NomeEvento { get; set; }

        [DataMember()]
        public bool? PermiteEmprestimo { get; set; }
    }

	[Serializable()]
	[DataContract(IsReference=true)]
	public class TipoProduto
	{
		[DataMember()]
		public short? Codigo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

	}

	[Serializable()]
	[DataContract(IsReference=true)]
	public class TipoDocumento
	{
		[DataMember()]
		public short? Codigo { get; set; }

		[DataMember()]
		public string Descricao { get; set; }

	}

	/// <summary>
	/// Nome, NomeUsuario and NomeFinal are three separate strings. None of them is computed from
	/// another.
	/// </summary>
	[Serializable]
	[DataContract(IsReference=true)]
    [KnownType(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
    public class Metadata
	{
		[DataMember()]
		public short? Codigo { get; set; }

		/// <summary>
		/// Because Valor is typed as object, DataContractSerializer writes the runtime type with
		/// the value. On both ends that type must be a primitive or a type known to the serializer.
		/// Other types make serialization fail.
		/// </summary>
		[DataMember()]
		public object Valor { get; set; }

		[DataMember()]
		public string Nome { get; set; }

        [DataMember()]
        public String NomeUsuario { get; set; }

        [DataMember()]
        public String NomeFinal { get; set; }
        
        [DataMember()]
		public WelvoZo.Corporativo.POCO.Enums.TipoMetadata? TipoMetadata{ get; set; }
    }

	/// <summary>
	/// Each of Agrupador, Documento and Malote is an independent nullable reference. The class does
	/// not require exactly one of them to be set.
	/// </summary>
	[Serializable]
	[DataContract(IsReference=true)]
    [KnownType(typeof(Agrupador))]
    [KnownType(typeof(Documento))]
    [KnownType(typeof(Malote))]
    public class RFID
	{
        [DataMember()]
        public long? Codigo { get; set; }

        [DataMember()]
        public Agrupador Agrupador { get; set; }

        [DataMember()]
        public Documento Documento { get; set; }

        [DataMember()]
        public Malote Malote { get; set; }

        
    }
}
