/*
 * Builds the editable metadata rows of a document from the contracted metadata of its
 * product/document type, or shows a parent document's metadata as read-only. Changes to the
 * document or to the type rebuild the rows, unless the view is read-only. Rows take stored active
 * values first; otherwise a new row is filled from the integration. Two commands, both keyed by
 * the metadata code, add a repeated row or complete weights to 100.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.ServiceClient.DocumentoService;

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Documento.DocNew
{
    /// <summary>
    /// Metadata fields of the document: one row per contracted metadata of the chosen
    /// product/document type, filled from the document, or from the integration when the document
    /// has no value. Read-only when it shows the parent document's metadata.
    /// </summary>
    [Export(typeof(MetasViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MetasViewModel : DocNewViewModelBase
    {
        /// <summary>
        /// The setter turns null into an empty collection, so bindings never receive null.
        /// </summary>
        private ObservableCollection<RL_DOCUMENTO_METADATA> _metadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>();
        private bool _isReadOnly;
        private bool _docPrincipalVinculado;

        public ObservableCollection<RL_DOCUMENTO_METADATA> MetadatasCompleto
        {
            get { return _metadatasCompleto; }
            set
            {
                _metadatasCompleto = value ?? new ObservableCollection<RL_DOCUMENTO_METADATA>();
                RaisePropertyChanged(() => MetadatasCompleto);
            }
        }

        /// <summary>
        /// Metadatas is an alias: both names read and write the same collection, and only
        /// MetadatasCompleto raises the change.
        /// </summary>
        public ObservableCollection<RL_DOCUMENTO_METADATA> Metadatas
        {
            get { return MetadatasCompleto; }
            set { MetadatasCompleto = value; }
        }

        /// <summary>
        /// When true, document and type changes no longer rebuild the rows, which keeps
        /// parent-document rows on screen.
        /// </summary>
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; RaisePropertyChanged(() => IsReadOnly); }
        }

        /// <summary>
        /// Kept on the registration screen when this tab belongs to one.
        /// </summary>
        public bool DocPrincipalVinculado
        {
            get
            {
                // Reads the registration screen's flag when there is one; the setter writes both
                // places, so the local field stays in step.
                return ParentViewModel is DocNewViewModel ? ((DocNewViewModel)ParentViewModel).DocPrincipalVinculado : _docPrincipalVinculado;
            }
            set
            {
                if (ParentViewModel is DocNewViewModel)
                    ((DocNewViewModel)ParentViewModel).DocPrincipalVinculado = value;
                _docPrincipalVinculado = value;
                RaisePropertyChanged(() => DocPrincipalVinculado);
            }
        }

        public ICommand AdicionarMetadatasCmd { get; set; }
        public ICommand PreencherPesoCmd { get; set; }

        [ImportingConstructor]
        public MetasViewModel(IDocumentoService documentoService)
            : base(documentoService)
        {
            AdicionarMetadatasCmd = new DelegateCommand<object>(AdicionarMetadata);
            PreencherPesoCmd = new DelegateCommand<object>(PreencherPeso);

            // Document and type changes both rebuild the rows through the same method.
            DocumentoChanged += (s, e) => CarregarMetadatas();
            TipoDocumentoChanged += (s, e) => CarregarMetadatas();
        }

        /// <summary>
        /// The chosen type wins: it is looked up in the cache by code, and the object itself is
        /// used when the cache has no entry. Otherwise the document's type code is used. Null is
        /// returned when neither code is positive.
        /// </summary>
        private RL_PRODUTO_TIPODOCUMENTO TipoDocumentoAtual()
        {
            if (ProdutoTipoDocumento != null && ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC > 0)
                return TipoDocumentoCache.GetRlProdTipoDoc(ProdutoTipoDocumento.CO_SEQ_PRODUTO_TIPODOC) ?? ProdutoTipoDocumento;
            if (Documento != null && Documento.CO_PROTIPODOC > 0)
                return TipoDocumentoCache.GetRlProdTipoDoc(Documento.CO_PROTIPODOC);
            return null;
        }

        /// <summary>
        /// Rebuilds the rows for the current type; a metadata stored more than once on the
        /// document gets one row per value.
        /// </summary>
        private void CarregarMetadatas()
        {
            if (IsReadOnly)
                return;

            RL_PRODUTO_TIPODOCUMENTO tipo = TipoDocumentoAtual();
            ObservableCollection<RL_DOCUMENTO_METADATA> metas = new ObservableCollection<RL_DOCUMENTO_METADATA>();

            if (tipo != null && tipo.RL_PRODUTO_TIPODOC_METADATA != null)
            {
                // Only contracted metadata, ordered by description; each entry needs
                // TA_TIPO_METADATA for this ordering.
                foreach (RL_PRODUTO_TIPODOC_METADATA meta in tipo.RL_PRODUTO_TIPODOC_METADATA.Where(m => m.ST_CONTRATADO).OrderBy(m => m.TA_TIPO_METADATA.DS_DESCRICAO))
                {
                    // A metadata listed twice on the type gets only its first entry after
                    // ordering.
                    if (metas.Any(m => m.CO_METADATA == meta.CO_METADATA))
                        continue;

                    // Only active stored values count, and a loaded document needs a non-null
                    // RL_DOCUMENTO_METADATA collection here.
                    var valores = Documento == null ? Enumerable.Empty<RL_DOCUMENTO_METADATA>()
                        : Documento.RL_DOCUMENTO_METADATA.Where(d => d.CO_METADATA == meta.CO_METADATA && d.ST_ATIVO).ToList();

                    if (valores.Any())
                    {
                        foreach (RL_DOCUMENTO_METADATA valor in valores)
                        {
                            // Stored values get the type data and the mask flag so they show like
                            // new rows; IsMasked is true when DS_MASCARA is not empty.
                            valor.TA_TIPO_METADATA = meta.TA_TIPO_METADATA;
                            valor.RlTipoDocMetadata = meta;
                            valor.IsMasked = !string.IsNullOrEmpty(meta.TA_TIPO_METADATA.DS_MASCARA);
                            metas.Add(valor);
                        }
                    }
                    else
                    {
                        // A metadata with no stored active value gets exactly one new row.
                        metas.Add(NovaLinha(meta));
                    }
                }
            }

            MetadatasCompleto = metas;
        }

        private RL_DOCUMENTO_METADATA NovaLinha(RL_PRODUTO_TIPODOC_METADATA meta)
        {
            // The integration value is used when present; for example, 123 becomes "123".
            // Otherwise the row starts empty.
            string valor = string.Empty;
            if (DocumentIntegration != null)
            {
                object valorIntegracao = DocumentIntegration.GetValorMetadata(meta.TA_TIPO_METADATA);
                if (valorIntegracao != null)
                    valor = valorIntegracao.ToString();
            }

            // Without a document the row carries document code 0.
            return new RL_DOCUMENTO_METADATA
            {
                CO_DOCUMENTO = Documento == null ? 0 : Documento.CO_SEQ_DOCUMENTO,
                CO_METADATA = meta.CO_METADATA,
                TA_TIPO_METADATA = meta.TA_TIPO_METADATA,
                RlTipoDocMetadata = meta,
                IsMasked = !string.IsNullOrEmpty(meta.TA_TIPO_METADATA.DS_MASCARA),
                TX_CONTEUDO = valor,
                ST_ATIVO = true
            };
        }

        /// <summary>
        /// "+" adds another empty row of the same metadata after its last row.
        /// </summary>
        private void AdicionarMetadata(object codMetadata)
        {
            short codigo;
            // The code must parse as a short; for example, "7" gives 7, while null or non-numeric
            // text does nothing.
            if (codMetadata == null || !short.TryParse(codMetadata.ToString(), out codigo))
                return;

            RL_DOCUMENTO_METADATA ultima = MetadatasCompleto.LastOrDefault(m => m.CO_METADATA == codigo);
            // Rows without RlTipoDocMetadata cannot be repeated, because the new row is built from
            // that link.
            if (ultima == null || ultima.RlTipoDocMetadata == null)
                return;

            // The new row is inserted in place, and the collection's own notification updates the
            // grid.
            MetadatasCompleto.Insert(MetadatasCompleto.IndexOf(ultima) + 1, NovaLinha(ultima.RlTipoDocMetadata));
        }

        /// <summary>
        /// "=" completes the rows of one metadata to 100: the first empty row gets what the
        /// others leave (for example 60 and an empty row give 40).
        /// </summary>
        private void PreencherPeso(object codMetadata)
        {
            short codigo;
            if (codMetadata == null || !short.TryParse(codMetadata.ToString(), out codigo))
                return;

            var linhas = MetadatasCompleto.Where(m => m.CO_METADATA == codigo).ToList();
            // Only the first empty row of that metadata is filled; if no row is empty, nothing
            // changes.
            RL_DOCUMENTO_METADATA vazia = linhas.FirstOrDefault(m => string.IsNullOrEmpty(m.TX_CONTEUDO));
            if (vazia == null)
                return;

            decimal soma = 0;
            foreach (RL_DOCUMENTO_METADATA linha in linhas.Where(m => !string.IsNullOrEmpty(m.TX_CONTEUDO)))
            {
                decimal valor;
                // A "%" is stripped and the text is parsed in the current culture; for example,
                // "25%" gives 25. Text that does not parse adds nothing.
                if (decimal.TryParse(linha.TX_CONTEUDO.Replace("%", ""), NumberStyles.Number, CultureInfo.CurrentCulture, out valor))
                    soma += valor;
            }

            // For example, rows "30", "25%" and an empty row give 100 − 55 = 45; rows 70 and 50
            // give −20.
            vazia.TX_CONTEUDO = (100 - soma).ToString(CultureInfo.CurrentCulture);
            // Replacing the collection with a copy raises the property change, so the bound grid
            // reads the rows again.
            MetadatasCompleto = new ObservableCollection<RL_DOCUMENTO_METADATA>(MetadatasCompleto);
        }

        /// <summary>
        /// Shows the parent document's metadata, with names from the parent's type.
        /// </summary>
        public void CarregarDocumentoPai(TB_DOCUMENTOS documentoPai)
        {
            // A null parent gives an empty list; only active parent rows are considered.
            ObservableCollection<RL_DOCUMENTO_METADATA> metas = new ObservableCollection<RL_DOCUMENTO_METADATA>();

            if (documentoPai != null)
            {
                RL_PRODUTO_TIPODOCUMENTO tipoPai = TipoDocumentoCache.GetRlProdTipoDoc(documentoPai.CO_PROTIPODOC);
                foreach (RL_DOCUMENTO_METADATA meta in documentoPai.RL_DOCUMENTO_METADATA.Where(m => m.ST_ATIVO))
                {
                    // A missing TA_TIPO_METADATA is taken from the parent's type, and rows whose
                    // metadata that type lacks are dropped.
                    if (meta.TA_TIPO_METADATA == null && tipoPai != null)
                    {
                        RL_PRODUTO_TIPODOC_METADATA tipoMeta = tipoPai.RL_PRODUTO_TIPODOC_METADATA.FirstOrDefault(m => m.CO_METADATA == meta.CO_METADATA);
                        if (tipoMeta == null)
                            continue;
                        meta.TA_TIPO_METADATA = tipoMeta.TA_TIPO_METADATA;
                    }
                    // Rows still without type data are dropped, since they cannot be labelled.
                    if (meta.TA_TIPO_METADATA == null)
                        continue;
                    // Each row is marked read-only on its own, apart from the view model's
                    // IsReadOnly flag.
                    meta.IsReadOnly = true;
                    metas.Add(meta);
                }
            }

            MetadatasCompleto = metas;
        }
    }
}
