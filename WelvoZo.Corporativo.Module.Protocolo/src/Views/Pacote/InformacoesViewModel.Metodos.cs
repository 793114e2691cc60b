/*
 * Saves and loads the group (agrupador) editor form. GerarAgrupador validates the form and picks a
 * route by group type and quantity. It either generates packages or batches through the service,
 * hands new seals to the malote grids, or saves the group directly. It then reloads the group and
 * signals the caller through AgrupadorSalvoCMD. InformacoesViewModel_AgrupadorChanged works the
 * other way, filling the fields, metadata and dimension lists from a loaded group through
 * CarregarMetadatas and CarregarDimensao. Several steps are queued on the WPF dispatcher, and PDF
 * outputs (covers, labels, microfilm terms) go to GUID-named files in the application base
 * directory exposed through PdfGerado.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using WelvoZo.Corporativo.Controls;
using WelvoZo.Corporativo.Controls.Enums;
using WelvoZo.Corporativo.Controls.Event;
using WelvoZo.Corporativo.Controls.EventsArgs;
using WelvoZo.Corporativo.Infrastructure.Events;
using WelvoZo.Corporativo.Module.Protocolo.Base;
using WelvoZo.Corporativo.POCO;
using WelvoZo.Corporativo.POCO.Enums;
using WelvoZo.Corporativo.POCO.Pesquisa;
using WelvoZo.Corporativo.Infrastructure.Usuario;
using WelvoZo.Core.Security.POCO;
using WelvoZo.Util.Extensions;
using Microsoft.Practices.ServiceLocation;

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    public partial class InformacoesViewModel : EditarAgrupadorViewModelBase
    {
        #region Métodos

        /// <summary>
        /// Runs the whole save for the form and returns an empty string on every path, so callers
        /// learn the outcome only through Agrupador, the tab header, AgrupadorSalvoCMD and
        /// messages. The order is: refuse an inactive unit, route packages and batches, merge the
        /// metadata fields into Agrupador, fill its keys, check seal rules, save by one of three
        /// routes, link a parent pallet, handle microfilm copies, reload, then notify through
        /// AgrupadorSalvoCMD. Any exception is caught at the end and shown in a message box.
        /// </summary>
        private string GerarAgrupador(string str)
        {
            try
            {

                // Without a chosen group type nothing is saved; CanSaveExecute also requires Grupo
                // before the save command is offered.
                if (Grupo == null)
                    return String.Empty;

                // The user's unit must be active for any group type; this check comes before every
                // save route, including packages and batches.
                if (UsuarioWPF.Unidade.ST_ATIVA == false)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Agrupador", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return String.Empty;
                }

                // A new package (type PACOTE with no key yet) goes to GerarPacote and skips the
                // metadata merge and save below. Control then falls to the busy-flag reset and
                // AgrupadorSalvoCMD at the end. An existing package takes the general path.
                if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.PACOTE && Agrupador.CO_SEQ_GRUPO == 0)
                {
                    GerarPacote(true);
                }
                else if ((Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO
                     || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO
                     || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO) &&
                    !string.IsNullOrEmpty(Quantidade) && int.Parse(Quantidade) > 1)
                {
                    // MD, ST and PT groups with Quantidade above one are made by
                    // GerarAgrupadoresEmLote; a quantity of "1" or an empty one takes the general
                    // path. The same test is repeated at the end to choose the "impressaoLote"
                    // command, so both must change together. int.Parse throws on non-numeric text,
                    // which lands in the catch below.
                    GerarAgrupadoresEmLote();
                }
                else
                {
                    // Collects only filled fields that have no matching active stored value; only
                    // its count is read later, to decide whether an existing group's metadata list
                    // is replaced.
                    var listaMetadata = new List<Metadata>();
                    // Stored metadata on the group means an update: new fields are then not
                    // appended one by one, and the whole list may be replaced after the loop.
                    var atualiza = Agrupador.RL_AGRUPADOR_METADATA.Count > 0;

                    if (MetadatasAgrupador != null && MetadatasAgrupador.Count > 0)
                    {
                        foreach (RL_AGRUPADOR_METADATA item in MetadatasAgrupador)
                        {
                            // A field counts as empty when its date and number are null and its
                            // text is empty after RemoveMask.
                            if (item.DT_CONTEUDO == null && String.IsNullOrEmpty(item.DS_CONTEUDO.RemoveMask()) && item.NU_CONTEUDO == null)
                            {
                                // On update, an emptied field that was already stored has its
                                // stored row's values wiped and is marked inactive, so a
                                // replacement list below carries it as inactive. Last is used, so
                                // with duplicate keys only the last row is wiped. Empty new fields
                                // are just skipped.
                                if (atualiza && item.CO_SEQ_AGRUPADOR_METADATA > 0 &&
                                    Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.CO_SEQ_AGRUPADOR_METADATA == item.CO_SEQ_AGRUPADOR_METADATA))
                                {
                                    RL_AGRUPADOR_METADATA metaData = Agrupador.RL_AGRUPADOR_METADATA.Last(p => p.CO_SEQ_AGRUPADOR_METADATA == item.CO_SEQ_AGRUPADOR_METADATA);
                                    metaData.DT_CONTEUDO = null;
                                    metaData.DS_CONTEUDO = null;
                                    metaData.NU_CONTEUDO = null;
                                    item.ST_ATIVO = false;
                                }
                                continue;
                            }

                            // Looks for an active stored row with the same metadata code and the
                            // same value: text is compared without masks when the field has text,
                            // otherwise the date, otherwise the number. A null stored list yields
                            // no match.
                            RL_AGRUPADOR_METADATA metaAgrupador = Agrupador.RL_AGRUPADOR_METADATA != null ? Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == item.CO_METADATA && (!string.IsNullOrEmpty(item.DS_CONTEUDO) ? p.DS_CONTEUDO.RemoveMask() == item.DS_CONTEUDO.RemoveMask() : item.DT_CONTEUDO != null ? p.DT_CONTEUDO.Equals(item.DT_CONTEUDO) : p.NU_CONTEUDO.Equals(item.NU_CONTEUDO)) && p.ST_ATIVO) : null;
                            if (metaAgrupador != null)
                            {
                                // A match means this field is unchanged: it takes the stored row's
                                // key, so a later replacement keeps the same row, and it adds
                                // nothing to listaMetadata.
                                item.CO_SEQ_AGRUPADOR_METADATA = metaAgrupador.CO_SEQ_AGRUPADOR_METADATA;
                                continue;
                            }
                            else // Caso a data venha preenchida, a data de microfilmagem de lote deve ser transformada
                            {
                                // For metadata code 1416 the text is stripped of ':', '/', ' ' and
                                // '_' and must leave exactly 12 characters, or the whole save
                                // stops with a warning. Example: a fully typed "dd/MM/yyyy HH:mm"
                                // value leaves 2+2+4+2+2 = 12 digits, while one left partly blank
                                // leaves fewer. The stripped text then replaces the field's value.
                                if (Equals(item.CO_METADATA, (short)1416))
                                {
                                    var d = item.DS_CONTEUDO.Replace(":", "").Replace("/", "").Replace(" ", "").Replace("_", "");
                                    if (d.Length != 12)
                                    {
                                        // The warning is queued on the dispatcher. The return
                                        // leaves Agrupador partly changed, since earlier fields in
                                        // the loop may already have been added or wiped.
                                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Data da microfilmagem informada está inválida!", TipoBotao.OK, TipoInformacao.Atencao))));
                                        return string.Empty;
                                    }
                                    item.DS_CONTEUDO = d;
                                }
                                listaMetadata.Add(new Metadata
                                {
                                    Codigo = item.CO_METADATA,
                                    Valor = VerificaCampoConteudo(item)
                                });
                                // The field is active from here on. For a new group it is appended
                                // to the group's list at once, with its text unmasked by
                                // VerificaMascaraTexto, which also changes the field object
                                // itself.
                                item.ST_ATIVO = true;
                                if (!atualiza)
                                {
                                    Agrupador.RL_AGRUPADOR_METADATA.Add(VerificaMascaraTexto(item));
                                }
                                continue;
                            }
                        }

                        // Runs only for an update where at least one filled field differs from
                        // what is stored. If every filled field matched, the stored list stays as
                        // it was, including any rows wiped above.
                        if (Agrupador != null && atualiza && listaMetadata.Count > 0)
                        {
                            if (Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO
                                || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                            {
                                // For GV and FL groups, read-only fields are left out of the new
                                // list; other types keep all fields. Each field has its text
                                // unmasked. The assignment replaces the stored rows with the
                                // form's own field objects.
                                Agrupador.RL_AGRUPADOR_METADATA = VerificaMascaraTexto(MetadatasAgrupador).Where(p => p.IsReadOnly == false).ToList();
                            }
                            else
                            {
                                Agrupador.RL_AGRUPADOR_METADATA = VerificaMascaraTexto(MetadatasAgrupador).ToList();
                            }
                        }
                    }

                    // No product, or one with key 0, keeps the group's current product;
                    // DefineProdutoByNomeProduto may still override it further down.
                    if (Produto != null && Produto.CO_SEQ_PRODUTO > 0)
                    {
                        Agrupador.CO_PRODUTO = Produto.CO_SEQ_PRODUTO;
                    }

                    //Atribuindo Unidade 
                    Agrupador.CO_TIPO_GRUPO = Grupo.CO_SEQ_TIPO_GRUPO;
                    // No unit, or a unit with key 0, clears the label unit to null.
                    Agrupador.CO_UNIDADE_ETIQUETA = (Unidade != null && Unidade.CO_SEQ_UNIDADE > 0) ? Unidade.CO_SEQ_UNIDADE : (short?)null;
                    // Origin unit, creation time and creating user are set only for a group
                    // without a key, so editing leaves them as stored.
                    if (Agrupador.CO_SEQ_GRUPO == 0)
                    {
                        Agrupador.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
                        Agrupador.DT_CRIACAO = DateTime.Now;
                        Agrupador.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
                    }

                    // Seal types raise the parent's busy flag before the seal checks; each return
                    // below that stops a seal save lowers it again.
                    if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACRE ||
                        Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG)
                    {
                        if (ParentViewModel != null)
                        {
                            ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = true;
                        }
                    }

                    // Lacre Bag (type 19) can only be created by Gealc protocol users; the check
                    // comes after the busy flag above is set to true, so the flag is cleared
                    // before this return.
                    if (!UsuarioWPF.IsGealcProtocolo && Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Lacre Bag só pode ser criado por usuário lotados na unidade GEALC - Protocolo.", TipoBotao.OK, TipoInformacao.Atencao))));
                        if (ParentViewModel != null) ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                        return string.Empty;
                    }

                    // Seal-number reuse check, run only when the group carries a seal-number
                    // metadata. A LACRE searches Malote groups and a LACREBAG searches MaloteBag
                    // groups for that number, taken from the NU_CONTEUDO of the first seal-number
                    // row. For any other type the empty collection lets the check pass.
                    if (Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE))
                    {
                        IEnumerable<RL_AGRUPADOR_METADATA> metadatasAgrupador = Agrupador.RL_AGRUPADOR_METADATA;
                        IEnumerable<TB_AGRUPADOR> agrupadores = new ObservableCollection<TB_AGRUPADOR>();
                        if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACRE)
                        {
                            agrupadores = _agrupadorService.FilterNotPaged(new Agrupador
                            {
                                TipoGrupo = TipoGrupo.Malote,
                                Metadatas = new List<Metadata> { new Metadata { Codigo = (short)FuncoesEspeciais.LACRE, Valor = metadatasAgrupador.First(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE).NU_CONTEUDO } }
                            }, null);
                        }
                        if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG)
                        {
                            agrupadores = _agrupadorService.FilterNotPaged(new Agrupador
                            {
                                TipoGrupo = TipoGrupo.MaloteBag,
                                Metadatas = new List<Metadata> { new Metadata { Codigo = (short)FuncoesEspeciais.LACRE, Valor = metadatasAgrupador.First(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE).NU_CONTEUDO } }
                            }, null);
                        }
                        if (agrupadores.Any())
                        {
                            // The newest group by DT_CRIACAO is the one that counts, and its
                            // creation day plus 30 days is the first day the number may be used
                            // again. Example: a seal created 10 days ago is refused, with a
                            // message naming the day 20 days from today.
                            var agrupadorGerado = agrupadores.OrderBy(o => o.DT_CRIACAO).LastOrDefault();

                            if (!ValidarDataLacre(_eventAggregator, agrupadorGerado.DT_CRIACAO.Date.AddDays(30)))
                            {
                                if (ParentViewModel != null) ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                                return String.Empty;
                            }
                        }
                    }

                    // Only boxes, administrative boxes and shelves take a dimension, and only a
                    // chosen one with a key above 0; otherwise CO_DIMENSAO keeps its value.
                    if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.CAIXA ||
                        Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.CAIXAADMINISTRATIVA ||
                        Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.PRATELEIRA)
                    {
                        if (Dimensao != null && Dimensao.CO_SEQ_DIMENSAO > 0)
                        {
                            Agrupador.CO_DIMENSAO = Dimensao.CO_SEQ_DIMENSAO;
                        }
                    }

                    // The document type is resolved from the typed name for every group type,
                    // while the product-by-name step is skipped for folders, CDs and microfilms.
                    DefineTipoDocumentoByNomeDocumento();

                    if (Grupo.CO_SEQ_TIPO_GRUPO != (int)TipoGrupo.PASTA &&
                        Grupo.CO_SEQ_TIPO_GRUPO != (int)TipoGrupo.CD &&
                        Grupo.CO_SEQ_TIPO_GRUPO != (int)TipoGrupo.MICROFILME)
                    {
                        DefineProdutoByNomeProduto();
                    }


                    // Starts as an empty instance with no key. The two seal routes capture this
                    // variable in their queued code, which sees it as unsaved and looks the saved
                    // malote up by seal number.
                    var agrupadorSalvo = new TB_AGRUPADOR();
                    // Three save routes. A new LACRE by a user with IsEmpresaSolrevia is saved
                    // through the malote grid's CadastrarLacreTramitarMalotes, and a new LACREBAG
                    // by a user with IsGealcProtocolo through the malote bag grid. Every other
                    // case is saved directly by the service. The two grid routes are queued on the
                    // dispatcher, so the code after this branch may run before their save has
                    // happened.
                    if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACRE && !IsEdition &&
                        UsuarioWPF.IsEmpresaSolrevia)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                         {
                             // The rest runs only when the grid reports success: notice mail,
                             // lookup of the saved malote, reload and AgrupadorSalvoCMD. A failure
                             // only clears the parent's busy flag.
                             if (MaloteGridView.ViewModel.CadastrarLacreTramitarMalotes(Agrupador))
                             {
                                 // A notice mail is queued only when the user's unit has a
                                 // CO_UNIDADE_JAD, that unit loads, and it has a branch mail
                                 // address. The mail quotes the seal number and the lacreCor text
                                 // from metadata 1537, with "Não informada" when that text is
                                 // empty.
                                 if (UsuarioWPF.Unidade.CO_UNIDADE_JAD.HasValue)
                                 {
                                     TB_UNIDADE filial = _empresaService.LoadUnit(new WelvoZo.Corporativo.POCO.Pesquisa.Unidade()
                                     {
                                         Codigo = UsuarioWPF.Unidade.CO_UNIDADE_JAD
                                     }, null);

                                     if (filial != null && !string.IsNullOrEmpty(filial.DS_EMAIL_FILIAL))
                                     {
                                         var metaLacreNumero = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE);
                                         var metaLacreCor = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == 1537);
                                         long? numeroLacre = metaLacreNumero?.NU_CONTEUDO;
                                         var lacreCor = metaLacreCor?.DS_CONTEUDO;
                                         lacreCor = string.IsNullOrEmpty(lacreCor) ? "Não informada" : lacreCor;

                                         // The mail is built as an unsent TB_FILA_EMAIL entry with
                                         // zero attempts, stamped with the current time, and
                                         // handed to _mailService.EnviarEmail.
                                         TB_FILA_EMAIL email = new TB_FILA_EMAIL
                                         {
                                             NU_TENTATIVAS = 0,
                                             ST_ENVIO = false,
                                             DT_ENTRADA_FILA = DateTime.Now,
                                             DS_DE = "tecnologia@remetente.example",
                                             DS_ASSUNTO = $"Novo lacre à caminho {UsuarioWPF.Unidade.DS_NOME_UNIDADE}",
                                             DS_MENSAGEM = $"A {UsuarioWPF.Unidade.DS_NOME_UNIDADE} registrou o lacre de número {numeroLacre} e cor {lacreCor} e agora já está disponível para cadastramento nesta unidade",
                                             DS_PARA = filial.DS_EMAIL_FILIAL,
                                             DS_COPIA = "acesso@copia.example"
                                         };

                                         _mailService.EnviarEmail(email);
                                     }
                                 }

                                 // Finds the malote just registered: the last Malote of the
                                 // group's origin unit with the same seal number, loaded with its
                                 // metadata rows.
                                 if (agrupadorSalvo == null || agrupadorSalvo.CO_SEQ_GRUPO == 0)
                                 {
                                     var lacre = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE);
                                     if (lacre != null)
                                     {
                                         agrupadorSalvo = _agrupadorService.FilterNotPaged(new Agrupador
                                             {
                                                 TipoGrupo = TipoGrupo.Malote,
                                                 Unidade = new WelvoZo.Corporativo.POCO.Pesquisa.Unidade
                                                 {
                                                     Codigo = Agrupador.CO_UNIDADE_ORIGEM
                                                 },
                                                 Metadatas = new List<Metadata>
                                                    {
                                                        new Metadata
                                                        {
                                                            Codigo = (short)FuncoesEspeciais.LACRE,
                                                            Valor = lacre.NU_CONTEUDO
                                                        }
                                                    }
                                             },
                                             new ObservableCollection<string>() { "RL_AGRUPADOR_METADATA" }).LastOrDefault();
                                     }
                                 }

                                 // A local copy is captured, so the second queued action reloads
                                 // the group found here even if agrupadorSalvo is assigned again
                                 // later.
                                 var at = agrupadorSalvo;
                                 if (at != null)
                                 {
                                     System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                     {
                                         // The form's group becomes the fully loaded malote, with
                                         // every relation the editor shows, and the tab takes its
                                         // formatted number.
                                         Agrupador = _agrupadorService.Load(new Agrupador()
                                         {
                                             Codigo = at.CO_SEQ_GRUPO
                                         },
                                             new ObservableCollection<string>()
                                             {
                                                 "TA_TIPO_GRUPO",
                                                 "RL_AGRUPADOR_AGRUPADOR_PAIS",
                                                 "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI",
                                                 "RL_DOC_GRUPO",
                                                 "RL_AGRUPADOR_METADATA",
                                                 "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                                 "VW_UNIDADE",
                                                 "VW_PRODUTO",
                                                 "VW_TIPO_DOCUMENTO",
                                                 "VW_USUARIO_CADASTRO",
                                                 "VW_UNIDADE_ETIQUETA",
                                                 "TB_DIMENSAO",
                                                 "RL_AGRUPADOR_AGRUPADOR_FILHOS"
                                             });
                                         _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs
                                         {
                                             Header = Agrupador.NUMERO_FORMATADO
                                         });
                                     }));
                                 }

                                 // Runs with true after a successful grid save. The end of
                                 // GerarAgrupador returns early for this route, so this is the
                                 // only place the command runs for it.
                                 if (AgrupadorSalvoCMD != null) AgrupadorSalvoCMD.Execute(true);
                             }
                             else
                             {
                                 if (ParentViewModel != null)
                                 {
                                     ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                                 }
                             }
                         }
                          ));
                    }
                    else if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG && !IsEdition &&
                        UsuarioWPF.IsGealcProtocolo)
                    {
                        // Same steps as the LACRE route, but through the malote bag grid, looking
                        // up a MaloteBag, and with no notice mail.
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            if (MaloteBagGridView.ViewModel.CadastrarLacreBagTramitarMalotes(Agrupador))
                            {
                                if (agrupadorSalvo == null || agrupadorSalvo.CO_SEQ_GRUPO == 0)
                                {
                                    var lacre = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == (short)FuncoesEspeciais.LACRE);
                                    if (lacre != null)
                                    {
                                        agrupadorSalvo = _agrupadorService.FilterNotPaged(new Agrupador
                                        {
                                            TipoGrupo = TipoGrupo.MaloteBag,
                                            Unidade = new WelvoZo.Corporativo.POCO.Pesquisa.Unidade
                                            {
                                                Codigo = Agrupador.CO_UNIDADE_ORIGEM
                                            },
                                            Metadatas = new List<Metadata>
                                                    {
                                                        new Metadata
                                                        {
                                                            Codigo = (short)FuncoesEspeciais.LACRE,
                                                            Valor = lacre.NU_CONTEUDO
                                                        }
                                                    }
                                        },
                                             new ObservableCollection<string>() { "RL_AGRUPADOR_METADATA" }).LastOrDefault();
                                    }
                                }

                                var at = agrupadorSalvo;
                                if (at != null)
                                {
                                    System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                                    {
                                        Agrupador = _agrupadorService.Load(new Agrupador()
                                        {
                                            Codigo = at.CO_SEQ_GRUPO
                                        },
                                            new ObservableCollection<string>()
                                            {
                                                 "TA_TIPO_GRUPO",
                                                 "RL_AGRUPADOR_AGRUPADOR_PAIS",
                                                 "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI",
                                                 "RL_DOC_GRUPO",
                                                 "RL_AGRUPADOR_METADATA",
                                                 "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                                 "VW_UNIDADE",
                                                 "VW_PRODUTO",
                                                 "VW_TIPO_DOCUMENTO",
                                                 "VW_USUARIO_CADASTRO",
                                                 "VW_UNIDADE_ETIQUETA",
                                                 "TB_DIMENSAO",
                                                 "RL_AGRUPADOR_AGRUPADOR_FILHOS"
                                            });
                                        _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs
                                        {
                                            Header = Agrupador.NUMERO_FORMATADO
                                        });
                                    }));
                                }

                                if (AgrupadorSalvoCMD != null) AgrupadorSalvoCMD.Execute(true);
                            }
                            else
                            {
                                if (ParentViewModel != null)
                                {
                                    ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                                }
                            }
                        }
                          ));
                    }
                    else
                    {
                        // Direct save. The result is reloaded by its key with no includes, so
                        // agrupadorSalvo supplies the key used below but no related rows.
                        agrupadorSalvo = _agrupadorService.Save(Agrupador);
                        agrupadorSalvo = _agrupadorService.Load(new Agrupador()
                        {
                            Codigo = agrupadorSalvo.CO_SEQ_GRUPO
                        }, null);
                    }

                    // Parent pallet link for new boxes and administrative boxes. When GrupoPai has
                    // text, the pallet key is cut from it and an RL_AGRUPADOR_AGRUPADOR row with
                    // the saved group as child is added through the service, which returns the new
                    // row's key.
                    if (Agrupador.CO_SEQ_GRUPO == 0)
                    {
                        if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.CAIXA ||
                            Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.CAIXAADMINISTRATIVA)
                        {
                            if (GrupoPai != "")
                            {
                                // Example: "pl1234-5" becomes "PL1234-5", then "1234-5", and
                                // because it has a '-', the last two characters are dropped,
                                // leaving "1234". "PL12345" has no '-', so one character is
                                // dropped, leaving "1234". int.Parse throws on anything
                                // non-numeric left over, and the catch reports it.
                                var idPai = GrupoPai.ToUpper().Replace("PL", "");

                                idPai = idPai.Contains("-") ? idPai.Substring(0, idPai.Length - 2) : idPai.Substring(0, idPai.Length - 1);

                                if (idPai != "")
                                {
                                    var grupoGrupo = new RL_AGRUPADOR_AGRUPADOR()
                                    {
                                        CO_GRUPO_FILHO = agrupadorSalvo.CO_SEQ_GRUPO,
                                        CO_GRUPO_PAI = int.Parse(idPai),
                                        DT_ENTRADA = DateTime.Now,
                                        CO_USUARIO_ENTRADA = UsuarioWPF.GetUser().CodUsuario
                                    };

                                    var tbUsuario = new TB_USUARIO()
                                    {
                                        CO_SEQ_USUARIO = UsuarioWPF.GetUser().CodUsuario
                                    };

                                    grupoGrupo.CO_SEQ_GRUPO_GRUPO = _agrupadorService.AdicionarGrupoGrupo(grupoGrupo, tbUsuario);
                                }
                            }
                        }
                    }

                    //Verificação para salvar o microfilme cópia na tabela do agrupador 
                    if (Agrupador.NUMERO_FORMATADO.StartsWith("MF"))
                    {
                        if (MicrofilmeFinalizado)
                        {
                            return string.Empty;
                        }

                        // When a metadata whose type description is "MICROFILME CÓPIA" (compared
                        // upper-case) has text, the service updates the copy record for this
                        // group.
                        if (Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.ITipoMetadata.DescricaoFinal.ToUpper().Equals("MICROFILME CÓPIA")
                       && !string.IsNullOrEmpty(p.DS_CONTEUDO)))
                        {
                            _agrupadorService.AtualizarMicrofilmeCopia(Agrupador.CO_SEQ_GRUPO);
                        }
                    }

                    // For a type 19 group the first condition, type != 7, is already true, so the
                    // last clause adds nothing; this refresh runs for every group except type 7
                    // with an Solrevia user.
                    if (Grupo.CO_SEQ_TIPO_GRUPO != (int)TipoGrupo.LACRE ||
                        (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACRE &&
                        !UsuarioWPF.IsEmpresaSolrevia) || (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG &&
                        !UsuarioWPF.IsGealcProtocolo))
                    {
                        // Queued reload of the saved group with every relation the editor shows; a
                        // null result leaves the form's group as it is. It reads agrupadorSalvo
                        // when it runs, which on this path holds the result of the direct save.
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                var agrupador = _agrupadorService.Load(new Agrupador()
                                {
                                    Codigo = agrupadorSalvo.CO_SEQ_GRUPO
                                }, new ObservableCollection<string>()
                                        {
                                            "TA_TIPO_GRUPO",
                                            "RL_AGRUPADOR_AGRUPADOR_PAIS",
                                            "RL_AGRUPADOR_AGRUPADOR_PAIS.TB_AGRUPADOR_PAI",
                                            "RL_DOC_GRUPO",
                                            "RL_AGRUPADOR_METADATA",
                                            "RL_AGRUPADOR_METADATA.VW_TIPO_METADATA",
                                            "VW_UNIDADE",
                                            "VW_PRODUTO",
                                            "VW_TIPO_DOCUMENTO",
                                            "VW_USUARIO_CADASTRO",
                                            "VW_UNIDADE_ETIQUETA",
                                            "TB_DIMENSAO",
                                            "RL_AGRUPADOR_AGRUPADOR_FILHOS"
                                        });

                                if (agrupador != null)
                                {
                                    Agrupador = agrupador;
                                    _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs
                                    {
                                        Header = Agrupador.NUMERO_FORMATADO
                                    });
                                }

                            }));
                    }
                }

                // The busy flag is cleared for every path that reaches here, including the package
                // and batch routes.
                if (ParentViewModel != null)
                {
                    ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                }

                // This reads as !IsEdition && ((type 7 && Solrevia) || (type 19 && Gealc)); a
                // type 19 record edited by a Gealc user goes on to run AgrupadorSalvoCMD.
                if (!IsEdition &&
                    ((Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACRE && UsuarioWPF.IsEmpresaSolrevia) ||
                    (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.LACREBAG && UsuarioWPF.IsGealcProtocolo))
                    )
                {
                    // The two grid routes stop here; their queued code runs AgrupadorSalvoCMD
                    // itself after a successful save.
                    return String.Empty;
                }

                // Without a command there is no one to notify, so nothing more is done.
                if (AgrupadorSalvoCMD == null)
                {
                    return String.Empty;
                }

                // The command argument tells the caller which case ran: "alterPacote" for an
                // edited package, with IsPrinted reset to false; "impressaoLote" for a batch of
                // MD, ST or PT; and true for anything else, including a single new package.
                if (Grupo.CO_SEQ_TIPO_GRUPO == (int)TipoGrupo.PACOTE && IsEdition)
                {
                    IsPrinted = false;
                    AgrupadorSalvoCMD.Execute("alterPacote");
                }
                else if ((Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO
                          || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO
                          || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO) &&
                !string.IsNullOrEmpty(Quantidade) && int.Parse(Quantidade) > 1)
                {
                    AgrupadorSalvoCMD.Execute("impressaoLote");
                }
                else
                {
                    AgrupadorSalvoCMD.Execute(true);
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, including parse and service errors: the message is
                // shown in a box, the parent's busy flag is lowered, and the method still returns
                // an empty string.
                MessageBox.Show(ex.Message, "eror", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                if (ParentViewModel != null) ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
            }
            return String.Empty;
        }
        /// <summary>
        /// An existing group set here (by the group editor or after a save) fills the form:
        /// number, type, product, document type, dimension, metadata and the microfilm buttons,
        /// and the view locks the fields of a saved group.
        /// </summary>
        private void InformacoesViewModel_AgrupadorChanged(object sender, EventArgs e)
        {
            // Groups without a key leave the form as it is.
            if (Agrupador == null || Agrupador.CO_SEQ_GRUPO <= 0)
                return;

            NumeroAgrupador = Agrupador.CO_SEQ_GRUPO;
            NumeroAgrupadorFormatado = Agrupador.NUMERO_FORMATADO;
            // Builds "Cadastrado em " followed by the creation date and time as dd/MM/yyyy HH:mm.
            // " por " and the user name are added only when that relation was loaded.
            UsuarioCadastro = string.Format("Cadastrado em {0:dd/MM/yyyy HH:mm}{1}", Agrupador.DT_CRIACAO,
                Agrupador.VW_USUARIO_CADASTRO != null ? " por " + Agrupador.VW_USUARIO_CADASTRO.DS_NOME : string.Empty);

            // Type and product are picked from the form's own lists by key; a product not found
            // falls back to the first entry of ListaProduto.
            Grupo = ListaGrupo.FirstOrDefault(g => g.CO_SEQ_TIPO_GRUPO == Agrupador.CO_TIPO_GRUPO);
            Produto = ListaProduto.FirstOrDefault(p => p.CO_SEQ_PRODUTO == Agrupador.CO_PRODUTO) ?? ListaProduto.First();
            NomeProduto = Agrupador.VW_PRODUTO != null ? Agrupador.VW_PRODUTO.NO_PRODUTO : string.Empty;
            TipoDocumento = Agrupador.VW_TIPO_DOCUMENTO != null ? Agrupador.VW_TIPO_DOCUMENTO.DS_TIPO_DOCUMENTO : string.Empty;

            // Metadata must be built before the microfilm state is read, because
            // MicrofilmeFinalizado looks at MetadatasAgrupador. The dimension list is loaded
            // before the saved dimension is picked from it; that pick replaces the default
            // CarregarDimensao chose and is null when the key is not in the list.
            CarregarMetadatas(Agrupador.CO_TIPO_GRUPO);
            CarregarDimensao(Agrupador.CO_TIPO_GRUPO);
            Dimensao = ListaDimensao == null ? null : ListaDimensao.FirstOrDefault(d => d.CO_SEQ_DIMENSAO == Agrupador.CO_DIMENSAO);

            // A microfilm counts as finished when its "Data Conclusão" field has any non-empty
            // content. Then only the duplicate button is shown, otherwise only the finish button;
            // other types show neither.
            bool isMicrofilme = Agrupador.CO_TIPO_GRUPO == (int)TipoGrupo.MICROFILME;
            MicrofilmeFinalizado = isMicrofilme && MetadatasAgrupador != null && MetadatasAgrupador.Any(p => p.ITipoMetadata != null
                && p.ITipoMetadata.DescricaoFinal == "Data Conclusão" && p.Conteudo != null && !string.IsNullOrEmpty(p.Conteudo.ToString()));
            FinalizarMicrofilmeVisible = isMicrofilme && !MicrofilmeFinalizado ? Visibility.Visible : Visibility.Collapsed;
            DuplicarMicrofilmeVisible = isMicrofilme && MicrofilmeFinalizado ? Visibility.Visible : Visibility.Collapsed;

            // Passes false, unlike the true passed after the save routes.
            if (AgrupadorSalvoCMD != null)
                AgrupadorSalvoCMD.Execute(false);
        }

        /// <summary>
        /// Builds the metadata fields of a group type from its data groups, filled with the
        /// values the current group already has.
        /// </summary>
        private void CarregarMetadatas(object tipoGrupo)
        {
            if (tipoGrupo == null)
                return;

            // Loads the data groups of the type together with their metadata types, converting the
            // argument through Int32 to TipoGrupo.
            TGGrupoDados = _agrupadorService.FilterTGGrupoDados(new TGGrupoDados { TipoGrupo = (TipoGrupo)Convert.ToInt32(tipoGrupo) },
                new ObservableCollection<string> { "TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.TA_TIPO_METADATA" }).ToList();

            // A new generator is made on each load. AdicionarMetadatas depends on it and on
            // TGGrupoDados, and does nothing until this has run. The current group's stored rows
            // are passed in to fill the fields; with no group, null is passed.
            rlMetaGenerator = new WelvoZo.Corporativo.POCO.Common.RLMetaGenerator<RL_AGRUPADOR_METADATA, RL_TG_GRUPO_DADOS>();
            MetadatasAgrupador = new ObservableCollection<RL_AGRUPADOR_METADATA>(
                rlMetaGenerator.CriarMetadatasGrupo(TGGrupoDados, Agrupador != null ? Agrupador.RL_AGRUPADOR_METADATA : null));
        }

        /// <summary>
        /// "+" beside a field repeats the data group that field belongs to.
        /// </summary>
        private void AdicionarMetadatas(object codigoMetadata)
        {
            if (codigoMetadata == null || TGGrupoDados == null || rlMetaGenerator == null)
                return;

            // The argument is the metadata code of any field; only the first data group containing
            // that code is repeated.
            short codigo = Convert.ToInt16(codigoMetadata);
            var grupoDados = TGGrupoDados.FirstOrDefault(g => g.TB_GRUPO_DADOS != null && g.TB_GRUPO_DADOS.RL_GRUPO_DADOS_METADATA.Any(m => m.CO_METADATA == codigo));
            if (grupoDados == null)
                return;

            var novos = rlMetaGenerator.CriarMetadatasGrupo(grupoDados);
            if (novos == null)
                return;

            // A new collection holding the old fields followed by the new ones is assigned, rather
            // than adding to the current one; a null list starts from empty.
            var metadatas = new ObservableCollection<RL_AGRUPADOR_METADATA>(MetadatasAgrupador ?? new ObservableCollection<RL_AGRUPADOR_METADATA>());
            foreach (var novo in novos)
                metadatas.Add(novo);
            MetadatasAgrupador = metadatas;
        }

        private void CarregarDimensao(object tipoGrupo)
        {
            if (tipoGrupo == null)
                return;

            // Dimensions for the type come from the service.
            ListaDimensao = _agrupadorService.RecuperarDimensoesCaixa(Convert.ToInt32(tipoGrupo));
            // A locked dimension is kept for the next group of the same type.
            if (!TravarcbDimensao || Dimensao == null)
                Dimensao = ListaDimensao.FirstOrDefault();
        }

        /// <summary>
        /// The parent pallet typed in GrupoPai must exist and be a pallet; a red border tells
        /// otherwise.
        /// </summary>
        private void PesquisarPallet()
        {
            if (string.IsNullOrEmpty(GrupoPai))
            {
                TextBoxPalletBorderBrush = System.Windows.Media.Brushes.Gray;
                return;
            }

            TB_AGRUPADOR pallet = _agrupadorService.CapturarAgrupador(GrupoPai.ToUpper());
            // Valid means found, with a key above 0, and of the type cached under "PL". The same
            // upper-cased text is parsed for the pallet key when a box is saved.
            bool valido = pallet != null && pallet.CO_SEQ_GRUPO > 0 && pallet.CO_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PL").CO_SEQ_TIPO_GRUPO;
            TextBoxPalletBorderBrush = valido ? System.Windows.Media.Brushes.Green : System.Windows.Media.Brushes.Red;
        }

        /// <summary>
        /// New package (type 1): the number comes from the service; with a quantity above one,
        /// the others are made in the same way, and their covers share one PDF.
        /// </summary>
        private void GerarPacote(bool imprimir)
        {
            // An empty Quantidade means one, and zero or negative values also become one through
            // Math.Max; non-numeric text throws.
            int quantidade = string.IsNullOrEmpty(Quantidade) ? 1 : Math.Max(1, int.Parse(Quantidade));
            short? coProduto = Produto != null && Produto.CO_SEQ_PRODUTO > 0 ? Produto.CO_SEQ_PRODUTO : (short?)null;
            // Without a chosen unit, the packages belong to the user's unit.
            short coUnidade = Unidade != null && Unidade.CO_SEQ_UNIDADE > 0 ? Unidade.CO_SEQ_UNIDADE : UsuarioWPF.GetUser().Unidade;

            var gerados = new List<TB_AGRUPADOR>();
            // Each package is a separate service call with the same product, type, unit and user;
            // the type key is cast to byte.
            for (int i = 0; i < quantidade; i++)
                gerados.Add(_agrupadorService.GerarAgrupadorComUsuario(coProduto, (byte)Grupo.CO_SEQ_TIPO_GRUPO, coUnidade, UsuarioWPF.GetUser().CodUsuario));

            // The covers of the new packages, as the group search prints them, in the PDF that
            // the view shows after the save.
            PdfGerado = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            ((CapaLoteViewModel)ServiceLocator.Current.GetInstance(typeof(CapaLoteViewModel))).ReemprimirCapas(gerados, PdfGerado);

            // IsPrinted is false when printing is requested, which is what GerarAgrupador asks for
            // by passing true.
            IsPrinted = !imprimir;
            // For several packages the form keeps its current group. Only a single package is
            // loaded with IncludesEdicao and shown in the form through the dispatcher, which also
            // renames the tab.
            if (quantidade > 1)
                return;

            TB_AGRUPADOR pacote = _agrupadorService.Load(new Agrupador { Codigo = gerados[0].CO_SEQ_GRUPO }, IncludesEdicao());
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                Agrupador = pacote;
                _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs { Header = pacote.NUMERO_FORMATADO });
            }));
        }

        /// <summary>
        /// MD, ST and PT with a quantity above one: Quantidade groups of the chosen type, each with
        /// the metadata typed on the screen.
        /// </summary>
        private void GerarAgrupadoresEmLote()
        {
            // GerarAgrupador calls this only when Quantidade parses above one.
            int quantidade = int.Parse(Quantidade);
            short? coProduto = Produto != null && Produto.CO_SEQ_PRODUTO > 0 ? Produto.CO_SEQ_PRODUTO : (short?)null;
            short coUnidade = Unidade != null && Unidade.CO_SEQ_UNIDADE > 0 ? Unidade.CO_SEQ_UNIDADE : UsuarioWPF.GetUser().Unidade;

            var gerados = new List<TB_AGRUPADOR>();
            for (int i = 0; i < quantidade; i++)
            {
                TB_AGRUPADOR gerado = _agrupadorService.GerarAgrupadorComUsuario(coProduto, (byte)Grupo.CO_SEQ_TIPO_GRUPO, coUnidade, UsuarioWPF.GetUser().CodUsuario);
                if (MetadatasAgrupador != null)
                {
                    // Only filled fields are copied, using the same emptiness test as
                    // GerarAgrupador. Each becomes a new active row for the generated group, with
                    // its text unmasked and its data group kept. The form's field objects are not
                    // changed.
                    foreach (var meta in MetadatasAgrupador.Where(m => m.DT_CONTEUDO != null || m.NU_CONTEUDO != null || !string.IsNullOrEmpty(m.DS_CONTEUDO.RemoveMask())))
                    {
                        _agrupadorService.SaveMeta(new RL_AGRUPADOR_METADATA
                        {
                            CO_GRUPO = gerado.CO_SEQ_GRUPO,
                            CO_METADATA = meta.CO_METADATA,
                            DS_CONTEUDO = meta.DS_CONTEUDO.RemoveMask(),
                            DT_CONTEUDO = meta.DT_CONTEUDO,
                            NU_CONTEUDO = meta.NU_CONTEUDO,
                            CO_TG_GRUPO_DADOS = meta.CO_TG_GRUPO_DADOS,
                            ST_ATIVO = true
                        });
                    }
                }
                gerados.Add(gerado);
            }
            // Agrupadores holds the batch for ImprimirEtiquetasEmLote; the form's own Agrupador is
            // not changed.
            Agrupadores = gerados;
        }

        /// <summary>
        /// Value of a field as the search filter takes it: text without mask, else date, else
        /// number.
        /// </summary>
        private object VerificaCampoConteudo(RL_AGRUPADOR_METADATA item)
        {
            // The text test uses the raw text, so a field with any text is returned as text even
            // if a date or number is also set. Example: with the text empty and both a date and a
            // number set, the date is returned.
            if (!string.IsNullOrEmpty(item.DS_CONTEUDO))
                return item.DS_CONTEUDO.RemoveMask();
            if (item.DT_CONTEUDO != null)
                return item.DT_CONTEUDO;
            return item.NU_CONTEUDO;
        }

        /// <summary>
        /// Text is stored without its mask.
        /// </summary>
        private RL_AGRUPADOR_METADATA VerificaMascaraTexto(RL_AGRUPADOR_METADATA item)
        {
            // Changes the given object in place and returns the same instance, so callers that add
            // the result to a list add the form's own field.
            if (!string.IsNullOrEmpty(item.DS_CONTEUDO))
                item.DS_CONTEUDO = item.DS_CONTEUDO.RemoveMask();
            return item;
        }

        private IEnumerable<RL_AGRUPADOR_METADATA> VerificaMascaraTexto(IEnumerable<RL_AGRUPADOR_METADATA> itens)
        {
            // ToList applies the change to every item at once, rather than when the result is
            // enumerated.
            return itens.Select(VerificaMascaraTexto).ToList();
        }

        /// <summary>
        /// A seal number may be used again only after the given date (the last seal with it
        /// plus 30 days).
        /// </summary>
        private bool ValidarDataLacre(Microsoft.Practices.Prism.Events.IEventAggregator eventAggregator, DateTime dataLiberacao)
        {
            // Only dates are compared, so the number is accepted on the release day itself.
            if (DateTime.Now.Date >= dataLiberacao)
                return true;

            // The refusal message names the release day and is queued on the dispatcher. The
            // parent's busy flag is lowered here as well as by the caller.
            System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() => eventAggregator.GetEvent<MessageEvent>().Publish(
                new MessageEventArgs(string.Format("Número de lacre já utilizado. Poderá ser usado novamente a partir de {0:dd/MM/yyyy}.", dataLiberacao), TipoBotao.OK, TipoInformacao.AVISO))));
            if (ParentViewModel != null)
                ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
            return false;
        }

        private void DefineTipoDocumentoByNomeDocumento()
        {
            // Exact name match against ListaTipoDocumentos; an empty or unknown name clears the
            // group's document type to null.
            var tipo = string.IsNullOrEmpty(TipoDocumento) ? null : ListaTipoDocumentos.FirstOrDefault(t => t.DS_TIPO_DOCUMENTO == TipoDocumento);
            Agrupador.CO_TIPO_DOCUMENTO = tipo != null ? tipo.CO_SEQ_TIPO_DOCUMENTO : (short?)null;
        }

        private void DefineProdutoByNomeProduto()
        {
            // Exact name match against Produtos. Unlike the document type, an empty or unknown
            // name leaves the product already set.
            var produtoPeloNome = string.IsNullOrEmpty(NomeProduto) ? null : Produtos.FirstOrDefault(p => p.NO_PRODUTO == NomeProduto);
            if (produtoPeloNome != null)
                Agrupador.CO_PRODUTO = produtoPeloNome.CO_SEQ_PRODUTO;
        }

        /// <summary>
        /// Clears the group number from the tab header, for a new group.
        /// </summary>
        public void apagarNumeroFormatadoHeader()
        {
            _eventAggregator.GetEvent<ModificarTabEvent>().Publish(new TabEventArgs { Header = "Novo Agrupador" });
        }

        private void PopularMetadataRelacionamento(string siglaTipoGrupo)
        {
            // A null result becomes an empty dictionary, so MetadatasRelacionamento is not null
            // after this call.
            MetadatasRelacionamento = _agrupadorService.GetTGGrupoDadosAndMetadata(siglaTipoGrupo) ?? new Dictionary<string, int>();
        }

        private void SalvarFake(object parametro)
        {
            // Runs GerarAgrupadorCmd with an empty string; its own argument is not used.
            GerarAgrupadorCmd.Execute(string.Empty);
        }

        private bool CanSaveExecute(object parametro)
        {
            // Save is offered only with a group type chosen and while the form is not busy.
            return Grupo != null && !IsBusy;
        }

        /// <summary>
        /// Labels of the groups made in a batch, into one PDF when no label printer is set.
        /// </summary>
        private void ImprimirEtiquetasEmLote()
        {
            // PathPDF is set first, to a new GUID-named file in the base directory. The labels of
            // Agrupadores are then printed with the unit name, NomeProduto and TipoDocumento.
            WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImprimirEtiquetaAgrupador(Agrupadores, string.Empty, Unidade != null ? Unidade.DS_NOME_UNIDADE : string.Empty, NomeProduto, TipoDocumento);
            // With a TSC printer PdfGerado is empty, so there is no PDF to show; otherwise it
            // points to PathPDF.
            PdfGerado = WelvoZo.Corporativo.Infrastructure.Util.Impressao.ImpressoraTSC ? string.Empty : WelvoZo.Corporativo.Infrastructure.Util.Impressao.PathPDF;
        }

        /// <summary>
        /// Microfilm opening term, written beside the program; PdfGerado holds its path.
        /// </summary>
        private void GerarTermoAbertura()
        {
            // BuildOpenAgreement runs first, and _pdfTermoAbertura is then saved. PdfGerado gets a
            // new GUID file name on each call, so earlier terms are not overwritten.
            BuildOpenAgreement();
            PdfGerado = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            _pdfTermoAbertura.Save(PdfGerado);
        }

        /// <summary>
        /// Microfilm closing term: number, closing date and the documents it holds.
        /// </summary>
        private void GerarTermoFechamento()
        {
            // A new A4 document is made on each call. Text boxes start 40 points from the left and
            // are the page width minus 80 wide.
            _pdfTermoFechamento = new C1.WPF.Pdf.C1PdfDocument(C1.WPF.Pdf.PaperKind.A4);
            Rect pagina = _pdfTermoFechamento.PageRectangle;
            var titulo = new C1.WPF.Pdf.Font("ARIAL", 14, C1.WPF.Pdf.PdfFontStyle.Bold);
            var texto = new C1.WPF.Pdf.Font("ARIAL", 11, C1.WPF.Pdf.PdfFontStyle.Regular);
            // Only documents with no DT_REMOCAO are counted; an unloaded RL_DOC_GRUPO counts as
            // zero.
            int documentos = Agrupador.RL_DOC_GRUPO == null ? 0 : Agrupador.RL_DOC_GRUPO.Count(d => !d.DT_REMOCAO.HasValue);

            _pdfTermoFechamento.DrawString("TERMO DE ENCERRAMENTO", titulo, System.Windows.Media.Colors.Black, new Rect(40, 60, pagina.Width - 80, 30));
            _pdfTermoFechamento.DrawString(string.Format("Microfilme {0}, encerrado em {1:dd/MM/yyyy}, contendo {2} documento(s).",
                Agrupador.NUMERO_FORMATADO, DateTime.Now, documentos), texto, System.Windows.Media.Colors.Black, new Rect(40, 110, pagina.Width - 80, 60));
            _pdfTermoFechamento.DrawString(UsuarioWPF.GetUser().Name, texto, System.Windows.Media.Colors.Black, new Rect(40, 200, pagina.Width - 80, 20));

            PdfGerado = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Guid.NewGuid() + ".pdf");
            _pdfTermoFechamento.Save(PdfGerado);
        }

        /// <summary>
        /// Finishing a microfilm dates its "Data Conclusão" field, saves it and links its
        /// documents; afterwards only duplication is offered.
        /// </summary>
        private void FinalizarMicrofilme()
        {
            // IsFinalizingMicrofilme stays raised while this runs. The finally block lowers it and
            // IsBusy even when a service call throws, and the exception still reaches the caller.
            IsFinalizingMicrofilme = true;
            try
            {
                var conclusao = MetadatasAgrupador == null ? null : MetadatasAgrupador.FirstOrDefault(p => p.ITipoMetadata != null && p.ITipoMetadata.DescricaoFinal == "Data Conclusão");
                // Without a "Data Conclusão" field nothing is dated, but the documents are still
                // linked and the microfilm is still marked finished.
                if (conclusao != null)
                {
                    conclusao.DT_CONTEUDO = DateTime.Now;
                    conclusao.CO_GRUPO = Agrupador.CO_SEQ_GRUPO;
                    conclusao.ST_ATIVO = true;
                    _agrupadorService.SaveMeta(conclusao);
                }

                _agrupadorService.VincularDocumentosMicrofilme(Agrupador.CO_SEQ_GRUPO, UsuarioWPF.GetUser().CodUsuario);
                MicrofilmeFinalizado = true;
                FinalizarMicrofilmeVisible = Visibility.Collapsed;
                DuplicarMicrofilmeVisible = Visibility.Visible;
                _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Microfilme finalizado com sucesso!", TipoBotao.OK, TipoInformacao.SUCESSO));
            }
            finally
            {
                IsFinalizingMicrofilme = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Duplication runs in the background; until it ends the main window stays open
        /// (IsCompleteDuplicate).
        /// </summary>
        private void DuplicarMicrofilme()
        {
            IsCompleteDuplicate = false;
            // The key is copied first, so the background task does not read Agrupador while the
            // form may change it.
            int coGrupo = Agrupador.CO_SEQ_GRUPO;
            // The continuation runs on the caller's synchronization context, so it runs on the UI
            // thread when started from there. It runs whether duplication succeeded or failed, and
            // on failure it shows the inner exception's message.
            System.Threading.Tasks.Task.Factory.StartNew(() => _agrupadorService.DuplicarMicrofilme(coGrupo)).ContinueWith(t =>
            {
                IsCompleteDuplicate = true;
                IsBusy = false;
                _eventAggregator.GetEvent<MessageEvent>().Publish(t.Exception == null
                    ? new MessageEventArgs("Microfilme duplicado com sucesso!", TipoBotao.OK, TipoInformacao.SUCESSO)
                    : new MessageEventArgs(t.Exception.InnerException.Message, TipoBotao.OK, TipoInformacao.ERRO));
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }
        #endregion
    }
}
