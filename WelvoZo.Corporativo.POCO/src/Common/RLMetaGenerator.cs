/*
 * Builds the list of metadata items (T) shown for a set of data groups (R). For each group,
 * CriarMetadatasGrupo(R) makes a principal item from the group's principal metadata and child
 * items from its other contracted metadata, and every item passes through CriarMetadata. When
 * records already saved for a document are given, the top overload builds that set once per saved
 * principal record and copies the saved keys and contents onto it. Content, the read-only flag and
 * the related-entity code come from three callbacks given to the constructor, and each one left
 * null is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelvoZo.Corporativo.POCO.Interfaces;

namespace WelvoZo.Corporativo.POCO.Common
{
    public class RLMetaGenerator<T, R>
        where T : IRLMetadata, new()
        where R : IRLGrupoDados, new()
    {
        /// <summary>
        /// Receives the metadata type of the item being built; a non-null result becomes the item's
        /// Conteudo.
        /// </summary>
        public delegate object GetValorEventHandler(ITipoMetadata metaData);

        /// <summary>
        /// Este evento é acionado para retornar o valor do conteúdo
        /// </summary>
        public event GetValorEventHandler GetValor;

        /// <summary>
        /// Receives the item after its code, mask settings and content are set, and decides
        /// IsReadOnly.
        /// </summary>
        public delegate bool GetIsReadOnlyEventHandler(T metaData);

        public event GetIsReadOnlyEventHandler GetIsReadOnly;

        /// <summary>
        /// Called once per created item, and its result is stored in CodigoEntidadeRelacionada.
        /// </summary>
        public delegate object GetCodigoEntidadeRelacionadaHandler();
        public event GetCodigoEntidadeRelacionadaHandler GetCodigoEntidadeRelacionada;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        /// <param name="getValor">
        /// Informe o delegate do evento GetValor
        /// </param>
        /// <param name="getIsReadOnly">
        /// Informe o delegate do evento GetIsReadOnly
        /// </param>
        public RLMetaGenerator(GetValorEventHandler getValor, GetIsReadOnlyEventHandler getIsReadOnly, GetCodigoEntidadeRelacionadaHandler getCodigoEntidadeRelacionada)
        {
            // Assigning to the events replaces any handler they had; passing null disables that
            // step in CriarMetadata.
            GetValor = getValor;
            GetIsReadOnly = getIsReadOnly;
            GetCodigoEntidadeRelacionada = getCodigoEntidadeRelacionada;
        }

        /// <summary>
        /// Without callbacks, items get no content, no related-entity code and no read-only
        /// decision beyond the defaults of T.
        /// </summary>
        public RLMetaGenerator()
        { }

        /// <summary>
        /// Cria metadata de um grupo de dados
        /// </summary>
        /// <param name="ptdGrupoDados">Informe a lista de grupos de dados</param>
        /// <returns>Retorna a lista de metadata a serem exibidas na tela do sistema</returns>
        public List<T> CriarMetadatasGrupo(IEnumerable<R> ptdGrupoDados)
        {
            // With no saved records, every group takes the branch that builds one fresh, unsaved
            // set.
            return CriarMetadatasGrupo(ptdGrupoDados, new List<T>());
        }

        public List<T> CriarMetadatasGrupo(IEnumerable<R> ptdGrupoDados, TB_DOCUMENTOS documento)
        {
            // Uses the document's saved metadata records; Cast throws when enumerated if any
            // record is not a T.
            return CriarMetadatasGrupo(ptdGrupoDados, documento.RL_DOCUMENTO_METADATA.Cast<T>());
        }

        /// <summary>
        ///     Cria metadata de um grupo de dados
        /// </summary>
        /// <param name="ptdGrupoDados">Informe a lista de grupos de dados</param>
        /// <returns>Retorna a lista de metadata a serem exibidas na tela do sistema</returns>
        public List<T> CriarMetadatasGrupo(IEnumerable<R> ptdGrupoDados, IEnumerable<T> rlDocMetaCadastrados)
        {
            RL_GRUPO_DADOS_METADATA rlGrupoMetaPrincipal;
            List<T> metadatasFilhas = new List<T>();
            List<T> metadatasPorGrupo = new List<T>();

            // A null saved list is treated as empty, so the call behaves like the one-argument
            // overload.
            if (rlDocMetaCadastrados == null)
            {
                rlDocMetaCadastrados = new List<T>();
            }

            // Null or empty groups yield an empty list.
            if (ptdGrupoDados != null && ptdGrupoDados.Count() > 0)
            {
                foreach (R itemGrupo in ptdGrupoDados)
                {
                     // Groups with no principal metadata contribute nothing to the result.
                     rlGrupoMetaPrincipal = itemGrupo.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.FirstOrDefault(n => n.ST_PRINCIPAL == true);
                    if (rlGrupoMetaPrincipal != null)
                    {
                        // Each active saved record for this group's principal metadata is one
                        // saved occurrence of the group, taken in key order. For example, saved
                        // principals with keys 10 and 12 make the group be built twice.
                        List<T> rlMetaCadsPai = (from p in rlDocMetaCadastrados where p.Ativo && p.CodigoRLGrupoDados == itemGrupo.ChavePrimaria && p.CodigoMetadata == rlGrupoMetaPrincipal.CO_METADATA select p).OrderBy(n => n.ChavePrimaria).ToList();

                        if (rlMetaCadsPai != null && rlMetaCadsPai.Count > 0)
                        {
                            foreach (T rlMetaCadastradoPai in rlMetaCadsPai)
                            {
                                // A fresh set is built per occurrence, so occurrences never share
                                // item instances; a null result means the group is not contracted.
                                List<T> rlMeta = CriarMetadatasGrupo(itemGrupo);
                                if (rlMeta != null)
                                {
                                    metadatasFilhas.AddRange(rlMeta);
                                }

                                foreach (T itemIteracao in metadatasFilhas)
                                {
                                    // Finds the saved record of the same group and metadata that
                                    // is either the occurrence's principal record itself or a
                                    // record whose CodigoPai is that principal. For example, with
                                    // principal key 10, a record with key 11, CodigoPai 10 and the
                                    // same metadata code fills that child.
                                    T rlMetaCadastrado = rlDocMetaCadastrados.FirstOrDefault(n => n.Ativo && n.CodigoRLGrupoDados == itemGrupo.ChavePrimaria
                                        && n.CodigoMetadata == itemIteracao.CodigoMetadata && ((n.ChavePrimaria != rlMetaCadastradoPai.ChavePrimaria && n.CodigoPai == rlMetaCadastradoPai.ChavePrimaria) || n.ChavePrimaria == rlMetaCadastradoPai.ChavePrimaria));

                                    if (rlMetaCadastrado != null)
                                    {
                                        // Saved content overrides whatever GetValor supplied in
                                        // CriarMetadata.
                                        itemIteracao.ChavePrimaria = rlMetaCadastrado.ChavePrimaria;
                                        itemIteracao.Conteudo = rlMetaCadastrado.Conteudo;
                                    }

                                    //Só o primeiro nível não tem pai (O pai dele é o grupo de dados)
                                    if (rlMetaCadastradoPai.CodigoMetadata != itemIteracao.CodigoMetadata)
                                    {
                                        // Children are linked even when no saved record matched
                                        // them, so a newly added child attaches to the existing
                                        // saved principal.
                                        itemIteracao.CodigoPai = rlMetaCadastradoPai.ChavePrimaria;
                                    }
                                }

                                metadatasPorGrupo.AddRange(metadatasFilhas);
                                // The buffer is reused for the next occurrence; without clearing
                                // it, earlier items would be processed and added again.
                                metadatasFilhas.Clear();
                            }
                        }
                        else
                        {
                            // With no saved occurrence, the group gets one fresh set with no saved
                            // keys and no CodigoPai assignment.
                            List<T> rlMeta = CriarMetadatasGrupo(itemGrupo);
                            if (rlMeta != null)
                            {
                                metadatasFilhas.AddRange(rlMeta);
                                metadatasPorGrupo.AddRange(metadatasFilhas);
                                metadatasFilhas.Clear();
                            }
                        }

                    }
                }
            }

            // Drops null entries and returns a new list.
            return metadatasPorGrupo.Where(n => n != null).ToList();
        }

        /// <summary>
        /// Método público que cria as metadatas filhas
        /// </summary>
        /// <param name="itemGrupo">Informe o grupo de dados</param>
        /// <returns>Retorna uma lista de metadatas filhas a serem exibidas na tela do sistema</returns>
        public List<T> CriarMetadatasGrupo(R itemGrupo)
        {
            // Returns null when the group is not contracted and an empty list when it has no
            // principal metadata; otherwise it returns the principal item followed by its
            // children.
            T metaDadoPai = default(T);
            T metaDado = default(T);
            List<T> metaDados = null;
            List<IRLMetadata> rlMetasFilhas = null;
            //Contém apenas a metadata das filhas

            if (itemGrupo.ST_CONTRATADO)
            {
                metaDados = new List<T>();

                //Adicionando principal
                RL_GRUPO_DADOS_METADATA rlGrupoMetaPrincipal = itemGrupo.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.FirstOrDefault(n => n.ST_PRINCIPAL == true);

                if (rlGrupoMetaPrincipal != null)
                {
                    // The principal item takes its repeat and required flags from the group
                    // itself.
                    metaDadoPai = CriarMetadata(rlGrupoMetaPrincipal.TA_TIPO_METADATA);
                    metaDadoPai.CodigoRLGrupoDados = itemGrupo.ChavePrimaria;
                    metaDadoPai.PermiteRepetir = itemGrupo.ST_REPETIR;
                    metaDadoPai.Obrigatorio = itemGrupo.ST_OBRIGATORIO;
                    rlMetasFilhas = new List<IRLMetadata>();

                    metaDados.Add(metaDadoPai);

                    // Children are the group's other contracted metadata, excluding the principal
                    // code, ordered by DS_DESCRICAO_FINAL.
                    foreach (var rlGrupoMeta in itemGrupo.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.Where(n => n.CO_METADATA != rlGrupoMetaPrincipal.CO_METADATA && n.ST_CONTRATADO).OrderBy(n => n.TA_TIPO_METADATA.DS_DESCRICAO_FINAL).ToList())
                    {
                        metaDado = CriarMetadata(rlGrupoMeta.TA_TIPO_METADATA);
                        metaDado.CodigoRLGrupoDados = itemGrupo.ChavePrimaria;

                        // A child's required flag is copied only when the group is required;
                        // otherwise it keeps what CriarMetadata left, and CriarMetadata does not
                        // set it.
                        if (itemGrupo.ST_OBRIGATORIO)
                        {
                            metaDado.Obrigatorio = rlGrupoMeta.ST_OBRIGATORIO;
                        }

                        // Each child points to the principal through Pai and is also collected
                        // into the principal's Filhos list.
                        metaDado.Pai = metaDadoPai;
                        rlMetasFilhas.Add(metaDado);

                        metaDados.Add(metaDado);
                    }

                    // Filhos is set only when at least one child exists; for a group with only a
                    // principal, it stays as new T() made it.
                    if (rlMetasFilhas != null && rlMetasFilhas.Count > 0)
                    {
                        metaDadoPai.Filhos = rlMetasFilhas;
                    }
                }
            }

            return metaDados;
        }

        /// <summary>
        /// Cria metadata a partir de dados e configurações conhecidas
        /// </summary>
        /// <param name="metaData">Informe o ITipoMetadata de onde serão extraídos as configurações</param>
        /// <returns>Retorna um Objeto T que deve se implementar a interface IRLMetadata</returns>
        public T CriarMetadata(ITipoMetadata metaData)
        {
            object valor = null;

            // Every item starts active, with the metadata code and type taken from the argument.
            T retorno = new T
            {
                CodigoMetadata = metaData.Codigo,
                ITipoMetadata = metaData,
                Ativo = true
            };

            if (GetCodigoEntidadeRelacionada != null)
            {
                retorno.CodigoEntidadeRelacionada = GetCodigoEntidadeRelacionada();
            }

            //Controlando mascara vazia
            if (retorno.ITipoMetadata.Mascara == null || retorno.ITipoMetadata.Mascara == string.Empty)
            {
                // Without a mask the size defaults to 40. A null Tamanho makes TryParse fail on
                // the empty string and set 0, a stored 0 gives the same result, and both are
                // replaced by 40; a Tamanho of 25 stays 25.
                int tamanho = 40;
                int.TryParse(!retorno.ITipoMetadata.Tamanho.HasValue ? string.Empty : retorno.ITipoMetadata.Tamanho.Value.ToString(), out tamanho);

                if (tamanho == 0)
                {
                    tamanho = 40;
                }

                retorno.IsMasked = false;

                // Writes the resolved size back onto the metadata type, so unmasked items always
                // carry a nonzero size.
                retorno.ITipoMetadata.Tamanho = Convert.ToInt16(tamanho);
            }
            else
            {
                // Any non-empty mask marks the item as masked and leaves Tamanho untouched.
                retorno.IsMasked = true;
            }

            //Pega o valor do conteúdo
            if (GetValor != null)
            {
                valor = GetValor(metaData);
            }

            // A null value leaves Conteudo as new T() left it.
            if (valor != null)
            {
                retorno.Conteudo = valor;
            }

            if (GetIsReadOnly != null)
            {
                // Called last, so the callback sees the item with its content and mask settings
                // already in place.
                retorno.IsReadOnly = GetIsReadOnly(retorno);
            }

            return retorno;
        }
    }
}
