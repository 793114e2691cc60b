/*
 * Holds one grouping record as a serializable data object, made of scalar key columns, navigation
 * references that mirror some of those keys, lazily created child collections and two computed
 * display values. When a key setter receives a new value that differs from the key of its loaded
 * navigation object, it drops that object, so a key and its loaded object stay in step after a key
 * change. Setting a navigation object does not write anything back into the key. Collection
 * getters create an empty list on first read, so callers can add to them without null checks.
 * NUMERO_FORMATADO and ValorMetadataPrincipal build text from CO_SEQ_GRUPO, CO_TIPO_GRUPO and the
 * metadata lists, so those must be filled before either is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using WelvoZo.Util.Attributes;

namespace WelvoZo.Corporativo.POCO
{
    /// <summary>
    /// IsReference = true makes the DataContract serializer write a shared object once and refer
    /// back to it afterwards, so object graphs with cycles serialize without endless recursion; the
    /// KnownType list names each related type the serializer must accept inside this graph.
    /// </summary>
    [Serializable]
    [DataContract(IsReference = true)]
	[KnownType(typeof(TA_RFID))]
	[KnownType(typeof(TA_TIPO_GRUPO))]
	[KnownType(typeof(RL_AGRUPADOR_AGRUPADOR))]
	[KnownType(typeof(RL_DOC_GRUPO))]
	[KnownType(typeof(TB_TRAMITE))]
	[KnownType(typeof(VW_PRODUTO))]
	[KnownType(typeof(RL_AGRUPADOR_METADATA))]
	[KnownType(typeof(TB_ETIQUETA_IMPRESSAO))]
	[KnownType(typeof(TB_MALOTE_ITENS))]
	[KnownType(typeof(VW_TIPO_DOCUMENTO))]
	[KnownType(typeof(VW_UNIDADE))]
	[KnownType(typeof(VW_USUARIO))]
	[KnownType(typeof(TB_DIMENSAO))]
	[KnownType(typeof(VW_GRUPO_DADOS_METADATA))]
	[KnownType(typeof(TB_EMPRESTIMO_ITEM))]
	[KnownType(typeof(RL_PROTOCOLO_LEGADO))]
    [KnownType(typeof(TB_DOCUMENTO_CONFERENCIA))]
	[KnownType(typeof(TB_MALOTES))]
    public class TB_AGRUPADOR
    {
        /// <summary>
        /// Identity of the group; it is also the number NUMERO_FORMATADO pads and prints, and the
        /// value that VW_GRUPO_DADOS_METADATA entries are matched against in
        /// ValorMetadataPrincipal.
        /// </summary>
        [PrimaryKey]
       [DataMember]
        public virtual int CO_SEQ_GRUPO { get; set; }
       /// <summary>
       /// Chooses the prefix branch in NUMERO_FORMATADO and is kept in step with TA_TIPO_GRUPO by
       /// its setter.
       /// </summary>
       [DataMember]
        public virtual byte CO_TIPO_GRUPO { 
                 get{return _cO_TIPO_GRUPO;}
                 set
                 {
                // Assigning the current value again does nothing, so a loaded navigation object is
                // only touched by a real change.
                if(_cO_TIPO_GRUPO != value)
                {
                    // Clears the related object only when one is loaded and carries a different
                    // key; with TA_TIPO_GRUPO keyed 3, setting 3 keeps it and setting 5 nulls it.
                    // The same pattern repeats in each key setter below.
                    if(this.TA_TIPO_GRUPO != null && this.TA_TIPO_GRUPO.CO_SEQ_TIPO_GRUPO != value)
                    {
                        // Without this the loaded object would still describe the old type while
                        // the key names the new one, and the two would disagree.
                        this.TA_TIPO_GRUPO = null;
                    }
                    // The field is written after the check, so the comparison above uses the
                    // incoming value rather than the stored one.
                    _cO_TIPO_GRUPO = value;
                }}
        }
        byte _cO_TIPO_GRUPO;
       [DataMember]
        public virtual DateTime DT_CRIACAO { get; set; }
       [DataMember]
        public virtual Boolean ST_LOTE_PROCESSAMENTO { get; set; }
       [DataMember]
        public virtual short? CO_PRODUTO { 
                 get{return _cO_PRODUTO;}
                 set
                 {
                if(_cO_PRODUTO != value)
                {
                    if(this.VW_PRODUTO != null && this.VW_PRODUTO.CO_SEQ_PRODUTO != value)
                    {
                        this.VW_PRODUTO = null;
                    }
                    _cO_PRODUTO = value;
                }}
        }
        short? _cO_PRODUTO;
       [DataMember]
        public virtual short CO_UNIDADE_ORIGEM { 
                 get{return _cO_UNIDADE_ORIGEM;}
                 set
                 {
                if(_cO_UNIDADE_ORIGEM != value)
                {
                    if(this.VW_UNIDADE != null && this.VW_UNIDADE.CO_SEQ_UNIDADE != value)
                    {
                        this.VW_UNIDADE = null;
                    }
                    _cO_UNIDADE_ORIGEM = value;
                }}
        }
        short _cO_UNIDADE_ORIGEM;
       [DataMember]
        public virtual short? CO_TIPO_DOCUMENTO { 
                 get{return _cO_TIPO_DOCUMENTO;}
                 set
                 {
                if(_cO_TIPO_DOCUMENTO != value)
                {
                    if(this.VW_TIPO_DOCUMENTO != null && this.VW_TIPO_DOCUMENTO.CO_SEQ_TIPO_DOCUMENTO != value)
                    {
                        this.VW_TIPO_DOCUMENTO = null;
                    }
                    _cO_TIPO_DOCUMENTO = value;
                }}
        }
        short? _cO_TIPO_DOCUMENTO;
       [DataMember]
        public virtual decimal? CO_USUARIO_CADASTRO { 
                 get{return _cO_USUARIO_CADASTRO;}
                 set
                 {
                if(_cO_USUARIO_CADASTRO != value)
                {
                    if(this.VW_USUARIO_CADASTRO != null && this.VW_USUARIO_CADASTRO.CO_SEQ_USUARIO != value)
                    {
                        this.VW_USUARIO_CADASTRO = null;
                    }
                    _cO_USUARIO_CADASTRO = value;
                }}
        }
        decimal? _cO_USUARIO_CADASTRO;
       [DataMember]
        public virtual int? CO_DIMENSAO { 
                 get{return _cO_DIMENSAO;}
                 set
                 {
                if(_cO_DIMENSAO != value)
                {
                    if(this.TB_DIMENSAO != null && this.TB_DIMENSAO.CO_SEQ_DIMENSAO != value)
                    {
                        this.TB_DIMENSAO = null;
                    }
                    _cO_DIMENSAO = value;
                }}
        }
        int? _cO_DIMENSAO;
       [DataMember]
        public virtual short? CO_UNIDADE_ETIQUETA { 
                 get{return _cO_UNIDADE_ETIQUETA;}
                 set
                 {
                if(_cO_UNIDADE_ETIQUETA != value)
                {
                    if(this.VW_UNIDADE_ETIQUETA != null && this.VW_UNIDADE_ETIQUETA.CO_SEQ_UNIDADE != value)
                    {
                        this.VW_UNIDADE_ETIQUETA = null;
                    }
                    _cO_UNIDADE_ETIQUETA = value;
                }}
        }
        short? _cO_UNIDADE_ETIQUETA;
       [DataMember]
        public virtual long? CO_ULTIMO_TRAMITE { 
                 get{return _cO_ULTIMO_TRAMITE;}
                 set
                 {
                if(_cO_ULTIMO_TRAMITE != value)
                {
                    if(this.TB_TRAMITE1 != null && this.TB_TRAMITE1.CO_SEQ_TRAMITE != value)
                    {
                        this.TB_TRAMITE1 = null;
                    }
                    _cO_ULTIMO_TRAMITE = value;
                }}
        }
        long? _cO_ULTIMO_TRAMITE;
     
	   /// <summary>
	   /// Collection getters in this class never hand back null: the first read creates an empty
	   /// List and keeps it, so items added through the getter stay on this object.
	   /// </summary>
	   [DataMember]
       public virtual ICollection<TA_RFID> TA_RFID
       {
           get
           {
               if (_tA_RFID == null){
                 _tA_RFID = new List<TA_RFID>();
               }
               return _tA_RFID;
           }
           set
           {
               // Reassigning the same instance is skipped; assigning null is stored, and the next
               // get then replaces it with a fresh empty list.
               if (!ReferenceEquals(_tA_RFID, value))
               {
                _tA_RFID = value;
               }
           }
        }
        private ICollection<TA_RFID> _tA_RFID; 
       [DataMember]
       public virtual TA_TIPO_GRUPO TA_TIPO_GRUPO
       {
           get
           {
                return _tA_TIPO_GRUPO;
           }
           set
           {
               if (!ReferenceEquals(_tA_TIPO_GRUPO, value))
               {
                _tA_TIPO_GRUPO = value;
               }
           }
        }
        private TA_TIPO_GRUPO _tA_TIPO_GRUPO;
	   [DataMember]
       public virtual ICollection<RL_AGRUPADOR_AGRUPADOR> RL_AGRUPADOR_AGRUPADOR_FILHOS
       {
           get
           {
               if (_rL_AGRUPADOR_AGRUPADOR_FILHOS == null){
                 _rL_AGRUPADOR_AGRUPADOR_FILHOS = new List<RL_AGRUPADOR_AGRUPADOR>();
               }
               return _rL_AGRUPADOR_AGRUPADOR_FILHOS;
           }
           set
           {
               if (!ReferenceEquals(_rL_AGRUPADOR_AGRUPADOR_FILHOS, value))
               {
                _rL_AGRUPADOR_AGRUPADOR_FILHOS = value;
               }
           }
        }
        private ICollection<RL_AGRUPADOR_AGRUPADOR> _rL_AGRUPADOR_AGRUPADOR_FILHOS; 
	   [DataMember]
       public virtual ICollection<RL_AGRUPADOR_AGRUPADOR> RL_AGRUPADOR_AGRUPADOR_PAIS
       {
           get
           {
               if (_rL_AGRUPADOR_AGRUPADOR_PAIS == null){
                 _rL_AGRUPADOR_AGRUPADOR_PAIS = new List<RL_AGRUPADOR_AGRUPADOR>();
               }
               return _rL_AGRUPADOR_AGRUPADOR_PAIS;
           }
           set
           {
               if (!ReferenceEquals(_rL_AGRUPADOR_AGRUPADOR_PAIS, value))
               {
                _rL_AGRUPADOR_AGRUPADOR_PAIS = value;
               }
           }
        }
        private ICollection<RL_AGRUPADOR_AGRUPADOR> _rL_AGRUPADOR_AGRUPADOR_PAIS; 
	   [DataMember]
       public virtual ICollection<RL_DOC_GRUPO> RL_DOC_GRUPO
       {
           get
           {
               if (_rL_DOC_GRUPO == null){
                 _rL_DOC_GRUPO = new List<RL_DOC_GRUPO>();
               }
               return _rL_DOC_GRUPO;
           }
           set
           {
               if (!ReferenceEquals(_rL_DOC_GRUPO, value))
               {
                _rL_DOC_GRUPO = value;
               }
           }
        }
        private ICollection<RL_DOC_GRUPO> _rL_DOC_GRUPO; 
	   [DataMember]
       public virtual ICollection<TB_TRAMITE> TB_TRAMITE
       {
           get
           {
               if (_tB_TRAMITE == null){
                 _tB_TRAMITE = new List<TB_TRAMITE>();
               }
               return _tB_TRAMITE;
           }
           set
           {
               if (!ReferenceEquals(_tB_TRAMITE, value))
               {
                _tB_TRAMITE = value;
               }
           }
        }
        private ICollection<TB_TRAMITE> _tB_TRAMITE; 
       [DataMember]
       public virtual VW_PRODUTO VW_PRODUTO
       {
           get
           {
                return _vW_PRODUTO;
           }
           set
           {
               if (!ReferenceEquals(_vW_PRODUTO, value))
               {
                _vW_PRODUTO = value;
               }
           }
        }
        private VW_PRODUTO _vW_PRODUTO;
	   [DataMember]
       public virtual System.Collections.Generic.List<RL_AGRUPADOR_METADATA> RL_AGRUPADOR_METADATA
       {
           get
           {
               if (_rL_AGRUPADOR_METADATA == null){
                 _rL_AGRUPADOR_METADATA = new List<RL_AGRUPADOR_METADATA>();
               }
               return _rL_AGRUPADOR_METADATA;
           }
           set
           {
               if (!ReferenceEquals(_rL_AGRUPADOR_METADATA, value))
               {
                _rL_AGRUPADOR_METADATA = value;
               }
           }
        }
        private System.Collections.Generic.List<RL_AGRUPADOR_METADATA> _rL_AGRUPADOR_METADATA; 
	   [DataMember]
       public virtual ICollection<TB_ETIQUETA_IMPRESSAO> TB_ETIQUETA_IMPRESSAO
       {
           get
           {
               if (_tB_ETIQUETA_IMPRESSAO == null){
                 _tB_ETIQUETA_IMPRESSAO = new List<TB_ETIQUETA_IMPRESSAO>();
               }
               return _tB_ETIQUETA_IMPRESSAO;
           }
           set
           {
               if (!ReferenceEquals(_tB_ETIQUETA_IMPRESSAO, value))
               {
                _tB_ETIQUETA_IMPRESSAO = value;
               }
           }
        }
        private ICollection<TB_ETIQUETA_IMPRESSAO> _tB_ETIQUETA_IMPRESSAO; 
	   [DataMember]
       public virtual ICollection<TB_MALOTE_ITENS> TB_MALOTE_ITENS
       {
           get
           {
               if (_tB_MALOTE_ITENS == null){
                 _tB_MALOTE_ITENS = new List<TB_MALOTE_ITENS>();
               }
               return _tB_MALOTE_ITENS;
           }
           set
           {
               if (!ReferenceEquals(_tB_MALOTE_ITENS, value))
               {
                _tB_MALOTE_ITENS = value;
               }
           }
        }
        private ICollection<TB_MALOTE_ITENS> _tB_MALOTE_ITENS; 
       [DataMember]
       public virtual VW_TIPO_DOCUMENTO VW_TIPO_DOCUMENTO
       {
           get
           {
                return _vW_TIPO_DOCUMENTO;
           }
           set
           {
               if (!ReferenceEquals(_vW_TIPO_DOCUMENTO, value))
               {
                _vW_TIPO_DOCUMENTO = value;
               }
           }
        }
        private VW_TIPO_DOCUMENTO _vW_TIPO_DOCUMENTO;
       [DataMember]
       public virtual VW_UNIDADE VW_UNIDADE
       {
           get
           {
                return _vW_UNIDADE;
           }
           set
           {
               if (!ReferenceEquals(_vW_UNIDADE, value))
               {
                _vW_UNIDADE = value;
               }
           }
        }
        private VW_UNIDADE _vW_UNIDADE;
       [DataMember]
       public virtual VW_USUARIO VW_USUARIO_CADASTRO
       {
           get
           {
                return _vW_USUARIO_CADASTRO;
           }
           set
           {
               if (!ReferenceEquals(_vW_USUARIO_CADASTRO, value))
               {
                _vW_USUARIO_CADASTRO = value;
               }
           }
        }
        private VW_USUARIO _vW_USUARIO_CADASTRO;
       [DataMember]
       public virtual VW_UNIDADE VW_UNIDADE_ETIQUETA
       {
           get
           {
                return _vW_UNIDADE_ETIQUETA;
           }
           set
           {
               if (!ReferenceEquals(_vW_UNIDADE_ETIQUETA, value))
               {
                _vW_UNIDADE_ETIQUETA = value;
               }
           }
        }
        private VW_UNIDADE _vW_UNIDADE_ETIQUETA;
       [DataMember]
       public virtual TB_DIMENSAO TB_DIMENSAO
       {
           get
           {
                return _tB_DIMENSAO;
           }
           set
           {
               if (!ReferenceEquals(_tB_DIMENSAO, value))
               {
                _tB_DIMENSAO = value;
               }
           }
        }
        private TB_DIMENSAO _tB_DIMENSAO;
	   [DataMember]
       public virtual ICollection<VW_GRUPO_DADOS_METADATA> VW_GRUPO_DADOS_METADATA
       {
           get
           {
               if (_vW_GRUPO_DADOS_METADATA == null){
                 _vW_GRUPO_DADOS_METADATA = new List<VW_GRUPO_DADOS_METADATA>();
               }
               return _vW_GRUPO_DADOS_METADATA;
           }
           set
           {
               if (!ReferenceEquals(_vW_GRUPO_DADOS_METADATA, value))
               {
                _vW_GRUPO_DADOS_METADATA = value;
               }
           }
        }
        private ICollection<VW_GRUPO_DADOS_METADATA> _vW_GRUPO_DADOS_METADATA; 
	   [DataMember]
       public virtual ICollection<TB_EMPRESTIMO_ITEM> TB_EMPRESTIMO_ITEM
       {
           get
           {
               if (_tB_EMPRESTIMO_ITEM == null){
                 _tB_EMPRESTIMO_ITEM = new List<TB_EMPRESTIMO_ITEM>();
               }
               return _tB_EMPRESTIMO_ITEM;
           }
           set
           {
               if (!ReferenceEquals(_tB_EMPRESTIMO_ITEM, value))
               {
                _tB_EMPRESTIMO_ITEM = value;
               }
           }
        }
        private ICollection<TB_EMPRESTIMO_ITEM> _tB_EMPRESTIMO_ITEM; 
	   [DataMember]
       public virtual ICollection<RL_PROTOCOLO_LEGADO> RL_PROTOCOLO_LEGADO
       {
           get
           {
               if (_rL_PROTOCOLO_LEGADO == null){
                 _rL_PROTOCOLO_LEGADO = new List<RL_PROTOCOLO_LEGADO>();
               }
               return _rL_PROTOCOLO_LEGADO;
           }
           set
           {
               if (!ReferenceEquals(_rL_PROTOCOLO_LEGADO, value))
               {
                _rL_PROTOCOLO_LEGADO = value;
               }
           }
        }
        private ICollection<RL_PROTOCOLO_LEGADO> _rL_PROTOCOLO_LEGADO; 
	   [DataMember]
       public virtual ICollection<TB_DOCUMENTO_CONFERENCIA> TB_DOCUMENTO_CONFERENCIA
       {
           get
           {
               if (_tB_DOCUMENTO_CONFERENCIA == null){
                 _tB_DOCUMENTO_CONFERENCIA = new List<TB_DOCUMENTO_CONFERENCIA>();
               }
               return _tB_DOCUMENTO_CONFERENCIA;
           }
           set
           {
               if (!ReferenceEquals(_tB_DOCUMENTO_CONFERENCIA, value))
               {
                _tB_DOCUMENTO_CONFERENCIA = value;
               }
           }
        }
        private ICollection<TB_DOCUMENTO_CONFERENCIA> _tB_DOCUMENTO_CONFERENCIA; 
       [DataMember]
       public virtual TB_TRAMITE TB_TRAMITE1
       {
           get
           {
                return _tB_TRAMITE1;
           }
           set
           {
               if (!ReferenceEquals(_tB_TRAMITE1, value))
               {
                _tB_TRAMITE1 = value;
               }
           }
        }
        private TB_TRAMITE _tB_TRAMITE1;
	   [DataMember]
       public virtual ICollection<TB_MALOTES> TB_MALOTES
       {
           get
           {
               if (_tB_MALOTES == null){
                 _tB_MALOTES = new List<TB_MALOTES>();
               }
               return _tB_MALOTES;
           }
           set
           {
               if (!ReferenceEquals(_tB_MALOTES, value))
               {
                _tB_MALOTES = value;
               }
           }
        }
        private ICollection<TB_MALOTES> _tB_MALOTES; 
	   [DataMember]
       public virtual ICollection<TB_MALOTES> TB_MALOTES_LACRE_BAG
       {
           get
           {
               if (_tB_MALOTES_LACRE_BAG == null){
                 _tB_MALOTES_LACRE_BAG = new List<TB_MALOTES>();
               }
               return _tB_MALOTES_LACRE_BAG;
           }
           set
           {
               if (!ReferenceEquals(_tB_MALOTES_LACRE_BAG, value))
               {
                _tB_MALOTES_LACRE_BAG = value;
               }
           }
        }
        private ICollection<TB_MALOTES> _tB_MALOTES_LACRE_BAG; 
       /// <summary>
       /// Cache behind NUMERO_FORMATADO; it is filled by the getter or the setter, including during
       /// deserialization, because the property is a DataMember.
       /// </summary>
       string _nuFormatado;
	   [DataMember]
       public string NUMERO_FORMATADO
       {
           get 
           {
               // "LACRE" is the placeholder a Lacre group gets while it has no metadata, so it is
               // rebuilt on each read until metadata appears; the "LACRE BAG" placeholder is not
               // part of this test and stays cached once set.
               if (string.IsNullOrEmpty(_nuFormatado) || _nuFormatado.Equals("LACRE"))
               {
                   // Digit suffix for the sequence number, taken from PocoUtil.CapturarDigito.
                   int digito = PocoUtil.CapturarDigito(this.CO_SEQ_GRUPO);
                   // Pads the sequence to at least nine digits: with CO_SEQ_GRUPO 4521 and digit
                   // d, the base text is "PC000004521-d". Longer numbers are not cut.
                   var textoFormatado = string.Format("PC{0}-{1}", this.CO_SEQ_GRUPO.ToString().PadLeft(9, '0'), digito);

                   // Each type replaces the "PC" prefix with its own two letters, so a Caixa group
                   // with that base becomes "CX000004521-d", while Documento keeps "PC". Replace
                   // acts on every "PC" in the text, but the rest is digits and dashes, so only
                   // the prefix changes.
                   if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Caixa)
                       _nuFormatado = textoFormatado.Replace("PC", "CX");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Caminhao)
                       _nuFormatado = textoFormatado.Replace("PC", "CA");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Container)
                       _nuFormatado = textoFormatado.Replace("PC", "CD");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Memorando)
                       _nuFormatado = textoFormatado.Replace("PC", "MF");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Lacre)
                   {
                       // Lacre groups use no sequence number: the code is "LC" followed by the
                       // NU_CONTEUDO of the first metadata row, so the row order in the list
                       // decides the code.
                       if (this.RL_AGRUPADOR_METADATA.Count > 0)
                           _nuFormatado = "LC" + this.RL_AGRUPADOR_METADATA.ToList()[0].NU_CONTEUDO.ToString();
                       else
                           _nuFormatado = "LACRE";
                   }
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.LacreBag)
                   {
                       // Same rule with the "LB" prefix; with no metadata the placeholder "LACRE
                       // BAG" is stored.
                       if (this.RL_AGRUPADOR_METADATA.Count > 0)
                           _nuFormatado = "LB" + this.RL_AGRUPADOR_METADATA.ToList()[0].NU_CONTEUDO.ToString();
                       else
                           _nuFormatado = "LACRE BAG";
                   }
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Documento)
                       _nuFormatado = textoFormatado;
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.PoligonoCorte)
                       _nuFormatado = textoFormatado.Replace("PC", "PL");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Mapoteca)
                       _nuFormatado = textoFormatado.Replace("PC", "MD");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Setorial)
                       _nuFormatado = textoFormatado.Replace("PC", "ST");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.PosTratamento)
                       _nuFormatado = textoFormatado.Replace("PC", "PT");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.PosArquivo)
                       _nuFormatado = textoFormatado.Replace("PC", "PA");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Armazenamento)
                       _nuFormatado = textoFormatado.Replace("PC", "AR");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.GuardaACV)
                       _nuFormatado = textoFormatado.Replace("PC", "GV");
                   else if (CO_TIPO_GRUPO == (byte)TipoAgrupador.Filmografica)
                       _nuFormatado = textoFormatado.Replace("PC", "FL");
               }
               // When CO_TIPO_GRUPO matches no branch, the field keeps what it already had, so the
               // result can be null, empty or "LACRE".
               return _nuFormatado;
           }
           set
           {
               // Any value set here, including one from deserialization, is returned unchanged
               // unless it is null, empty or "LACRE".
               _nuFormatado = value;
           }
       }
       /// <summary>
       /// The backing field, not the property, carries DataMember, so serialization sends only the
       /// stored value and never the computed one.
       /// </summary>
       [DataMember]
       string valorMetadataPrincipal;
       /// <summary>
       /// Returns the content of this group's principal metadata when the metadata lists can
       /// resolve it, and otherwise the stored valorMetadataPrincipal.
       /// </summary>
       public string ValorMetadataPrincipal
       {
           get
           {
               // With the lazy getter this is not null in this class, so the inner test does the
               // real filtering.
               if (this.VW_GRUPO_DADOS_METADATA != null)
               {
                   //Pode ser que a lista este inicializada mas o sistema não e carregado corretamente por isso checar a qtde.
                   if (this.RL_AGRUPADOR_METADATA != null && this.RL_AGRUPADOR_METADATA.Count > 0 && this.VW_GRUPO_DADOS_METADATA.Any(p => p.ST_PRINCIPAL && p.CO_GRUPO == this.CO_SEQ_GRUPO))
                   {
                       // Finds this group's principal entry in VW_GRUPO_DADOS_METADATA, then the
                       // first RL_AGRUPADOR_METADATA row whose CodigoMetadata equals that entry's
                       // CO_METADATA; the inner First runs again for each row examined.
                       var agrupadorMetadata = this.RL_AGRUPADOR_METADATA.FirstOrDefault(n => n.CodigoMetadata == this.VW_GRUPO_DADOS_METADATA.First(p => p.ST_PRINCIPAL && p.CO_GRUPO == this.CO_SEQ_GRUPO).CO_METADATA);
                       if (agrupadorMetadata != null)
                       {
                           // Text wins over number, and number wins over date: a row with an empty
                           // DS_CONTEUDO and NU_CONTEUDO 12 returns "12".
                           if (!string.IsNullOrEmpty(agrupadorMetadata.DS_CONTEUDO))
                               return agrupadorMetadata.DS_CONTEUDO;
                           else if (agrupadorMetadata.NU_CONTEUDO != null)
                               return agrupadorMetadata.NU_CONTEUDO.ToString();
                           else
                               return agrupadorMetadata.DT_CONTEUDO.ToString();
                       }
                       // A principal entry exists but no row carries its code, so null is returned
                       // and the stored value is not used.
                       return null;
                   }
               }
               // Fallback when the lists are empty or hold no principal entry for this group, for
               // example before they are loaded.
               return valorMetadataPrincipal;
           }
           set
           {
               // Only stored; it shows only on reads that reach the fallback above.
               this.valorMetadataPrincipal = value;
           }
       }
    }
}
