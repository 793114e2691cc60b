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

#endregion

namespace WelvoZo.Corporativo.Module.Protocolo.Views.Pacote
{
    public partial class InformacoesViewModel : EditarAgrupadorViewModelBase
    {
        #region Métodos

        /// <summary>
        /// Creates or updates the grouping record shown in this view and always returns an empty
        /// string, whatever path runs; callers act on side effects (saved record, tab header,
        /// AgrupadorSalvoCMD) rather than the result.
        /// </summary>
        private string GerarAgrupador(string str)
        {
            try
            {

                if (Grupo == null)
                    return String.Empty;

                if (UsuarioWPF.Unidade.ST_ATIVA == false)
                {
                    Microsoft.Windows.Controls.MessageBox.Show("A unidade vinculada ao usuário está inativada!", "Agrupador", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return String.Empty;
                }

                // Type 1 records with key 0 go through GerarPacote; MD, ST and PT types with a
                // quantity above 1 are created in a batch. int.Parse throws on non-numeric text,
                // which the catch below shows as a message.
                if (Grupo.CO_SEQ_TIPO_GRUPO == 1 && Agrupador.CO_SEQ_GRUPO == 0)
                {
                    GerarPacote(true);
                }
                else if ((Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("MD").CO_SEQ_TIPO_GRUPO
                     || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("ST").CO_SEQ_TIPO_GRUPO
                     || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("PT").CO_SEQ_TIPO_GRUPO) &&
                    !string.IsNullOrEmpty(Quantidade) && int.Parse(Quantidade) > 1)
                {
                    GerarAgrupadoresEmLote();
                }
                else
                {
                    var listaMetadata = new List<Metadata>();
                    // atualiza is true when the record already has metadata, meaning this is an
                    // update; new rows are then only replaced in bulk after the loop rather than
                    // appended one by one.
                    var atualiza = Agrupador.RL_AGRUPADOR_METADATA.Count > 0;

                    if (MetadatasAgrupador != null && MetadatasAgrupador.Count > 0)
                    {
                        foreach (RL_AGRUPADOR_METADATA item in MetadatasAgrupador)
                        {
                            // A field with no date, no number and no text after the mask is
                            // removed counts as empty: an already stored row is cleared and marked
                            // inactive, and a new one is skipped.
                            if (item.DT_CONTEUDO == null && String.IsNullOrEmpty(item.DS_CONTEUDO.RemoveMask()) && item.NU_CONTEUDO == null)
                            {
                                if (atualiza && item.CO_SEQ_AGRUPADOR_METADATA > 0 &&
                                    Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.CO_SEQ_AGRUPADOR_METADATA == item.CO_SEQ_AGRUPADOR_METADATA))
                                {
                                    // Last is used because more than one stored row can share the
                                    // key; Any on the line above guarantees a match, so Last
                                    // cannot throw here.
                                    RL_AGRUPADOR_METADATA metaData = Agrupador.RL_AGRUPADOR_METADATA.Last(p => p.CO_SEQ_AGRUPADOR_METADATA == item.CO_SEQ_AGRUPADOR_METADATA);
                                    metaData.DT_CONTEUDO = null;
                                    metaData.DS_CONTEUDO = null;
                                    metaData.NU_CONTEUDO = null;
                                    item.ST_ATIVO = false;
                                }
                                continue;
                            }

                            // Looks for an active stored metadata of the same code with the same
                            // value, compared without mask for text, then by date, then by number;
                            // a match reuses its key instead of adding a duplicate row.
                            RL_AGRUPADOR_METADATA metaAgrupador = Agrupador.RL_AGRUPADOR_METADATA != null ? Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == item.CO_METADATA && (!string.IsNullOrEmpty(item.DS_CONTEUDO) ? p.DS_CONTEUDO.RemoveMask() == item.DS_CONTEUDO.RemoveMask() : item.DT_CONTEUDO != null ? p.DT_CONTEUDO.Equals(item.DT_CONTEUDO) : p.NU_CONTEUDO.Equals(item.NU_CONTEUDO)) && p.ST_ATIVO) : null;
                            if (metaAgrupador != null)
                            {
                                item.CO_SEQ_AGRUPADOR_METADATA = metaAgrupador.CO_SEQ_AGRUPADOR_METADATA;
                                continue;
                            }
                            else // Caso a data venha preenchida, a data de microfilmagem de lote deve ser transformada
                            {
                                // Metadata 1416 holds the lot microfilming date and time;
                                // separators and mask underscores are stripped and exactly 12
                                // digits must remain, for example "25/12/2023 14:30" becomes
                                // "251220231430".
                                if (Equals(item.CO_METADATA, (short)1416))
                                {
                                    var d = item.DS_CONTEUDO.Replace(":", "").Replace("/", "").Replace(" ", "").Replace("_", "");
                                    if (d.Length != 12)
                                    {
                                        // The warning is posted to the dispatcher so it shows
                                        // after this call returns; the save is abandoned.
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
                                item.ST_ATIVO = true;
                                if (!atualiza)
                                {
                                    Agrupador.RL_AGRUPADOR_METADATA.Add(VerificaMascaraTexto(item));
                                }
                                continue;
                            }
                        }

                        // On update the whole metadata list is rebuilt from the screen, but only
                        // when at least one new value was collected; for the GV and FL group types
                        // read-only fields are dropped.
                        if (Agrupador != null && atualiza && listaMetadata.Count > 0)
                        {
                            if (Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("GV").CO_SEQ_TIPO_GRUPO
                                || Grupo.CO_SEQ_TIPO_GRUPO == TipoGrupoCache.BuscarGrupo("FL").CO_SEQ_TIPO_GRUPO)
                            {
                                Agrupador.RL_AGRUPADOR_METADATA = VerificaMascaraTexto(MetadatasAgrupador).Where(p => p.IsReadOnly == false).ToList();
                            }
                            else
                            {
                                Agrupador.RL_AGRUPADOR_METADATA = VerificaMascaraTexto(MetadatasAgrupador).ToList();
                            }
                        }
                    }

                    if (Produto != null && Produto.CO_SEQ_PRODUTO > 0)
                    {
                        Agrupador.CO_PRODUTO = Produto.CO_SEQ_PRODUTO;
                    }

                    //Atribuindo Unidade 
                    Agrupador.CO_TIPO_GRUPO = Grupo.CO_SEQ_TIPO_GRUPO;
                    // Zero or a missing unit clears the label unit instead of storing 0.
                    Agrupador.CO_UNIDADE_ETIQUETA = (Unidade != null && Unidade.CO_SEQ_UNIDADE > 0) ? Unidade.CO_SEQ_UNIDADE : (short?)null;
                    // Origin unit, creation date and creating user are set only on the first save,
                    // when the key is still 0.
                    if (Agrupador.CO_SEQ_GRUPO == 0)
                    {
                        Agrupador.CO_UNIDADE_ORIGEM = UsuarioWPF.GetUser().Unidade;
                        Agrupador.DT_CRIACAO = DateTime.Now;
                        Agrupador.CO_USUARIO_CADASTRO = UsuarioWPF.GetUser().CodUsuario;
                    }

                    if (Grupo.CO_SEQ_TIPO_GRUPO == 7 ||
                        Grupo.CO_SEQ_TIPO_GRUPO == 19)
                    {
                        if (ParentViewModel != null)
                        {
                            ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = true;
                        }
                    }

                    // Lacre Bag (type 19) can only be created by Gealc protocol users; the check
                    // comes after the busy flag above is set to true, and this return leaves the
                    // flag set.
                    if (!UsuarioWPF.IsGealcProtocolo && Grupo.CO_SEQ_TIPO_GRUPO == 19)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            _eventAggregator.GetEvent<MessageEvent>().Publish(new MessageEventArgs("Lacre Bag só pode ser criado por usuário lotados na unidade GEALC - Protocolo.", TipoBotao.OK, TipoInformacao.Atencao))));
                        return string.Empty;
                    }

                    // Metadata 225 is the seal number; the newest malote or bag already holding
                    // this number is found and its creation date plus 30 days is passed to
                    // ValidarDataLacre, which may stop the save.
                    if (Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.CO_METADATA == 225))
                    {
                        IEnumerable<RL_AGRUPADOR_METADATA> metadatasAgrupador = Agrupador.RL_AGRUPADOR_METADATA;
                        IEnumerable<TB_AGRUPADOR> agrupadores = new ObservableCollection<TB_AGRUPADOR>();
                        if (Grupo.CO_SEQ_TIPO_GRUPO == 7)
                        {
                            agrupadores = _agrupadorService.FilterNotPaged(new Agrupador
                            {
                                TipoGrupo = TipoGrupo.Malote,
                                Metadatas = new List<Metadata> { new Metadata { Codigo = 225, Valor = metadatasAgrupador.First(p => p.CO_METADATA == 225).NU_CONTEUDO } }
                            });
                        }
                        if (Grupo.CO_SEQ_TIPO_GRUPO == 19)
                        {
                            agrupadores = _agrupadorService.FilterNotPaged(new Agrupador
                            {
                                TipoGrupo = TipoGrupo.MaloteBag,
                                Metadatas = new List<Metadata> { new Metadata { Codigo = 225, Valor = metadatasAgrupador.First(p => p.CO_METADATA == 225).NU_CONTEUDO } }
                            });
                        }
                        if (agrupadores.Any())
                        {
                            // LastOrDefault after ordering by creation date gives the most recent
                            // record; Any above ensures it is not null.
                            var agrupadorGerado = agrupadores.OrderBy(o => o.DT_CRIACAO).LastOrDefault();

                            if (!ValidarDataLacre(_eventAggregator, agrupadorGerado.DT_CRIACAO.Date.AddDays(30)))
                            {
                                return String.Empty;
                            }
                        }
                    }

                    if (Grupo.CO_SEQ_TIPO_GRUPO == 2 ||
                        Grupo.CO_SEQ_TIPO_GRUPO == 8 ||
                        Grupo.CO_SEQ_TIPO_GRUPO == 12)
                    {
                        if (Dimensao != null && Dimensao.CO_SEQ_DIMENSAO > 0)
                        {
                            Agrupador.CO_DIMENSAO = Dimensao.CO_SEQ_DIMENSAO;
                        }
                    }

                    DefineTipoDocumentoByNomeDocumento();

                    if (Grupo.CO_SEQ_TIPO_GRUPO != 13 &&
                        Grupo.CO_SEQ_TIPO_GRUPO != 4 &&
                        Grupo.CO_SEQ_TIPO_GRUPO != 5)
                    {
                        DefineProdutoByNomeProduto();
                    }


                    var agrupadorSalvo = new TB_AGRUPADOR();
                    if (Grupo.CO_SEQ_TIPO_GRUPO == 7 && !IsEdition &&
                        UsuarioWPF.IsEmpresaSolrevia)
                    {
                        // The malote save runs later on the dispatcher, so this method keeps going
                        // before it finishes: agrupadorSalvo is still the empty new TB_AGRUPADOR
                        // when the parent link and the final refresh below read it.
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                         {
                             if (MaloteGridView.ViewModel.CadastrarLacreTramitarMalotes(Agrupador))
                             {
                                 // The notice e-mail is only queued when the user's unit has a
                                 // linked branch with an e-mail address; the seal colour falls
                                 // back to "Não informada".
                                 if (UsuarioWPF.Unidade.CO_UNIDADE_JAD.HasValue)
                                 {
                                     TB_UNIDADE filial = _empresaService.LoadUnit(new WelvoZo.Corporativo.POCO.Pesquisa.Unidade()
                                     {
                                         Codigo = UsuarioWPF.Unidade.CO_UNIDADE_JAD
                                     });

                                     if (filial != null && !string.IsNullOrEmpty(filial.DS_EMAIL_FILIAL))
                                     {
                                         var the = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == 225);
                                         var metaLacreCor = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == 1537);
                                         long? numeroLacre = the?.NU_CONTEUDO;
                                         var lacreCor = metaLacreCor?.DS_CONTEUDO;
                                         lacreCor = string.IsNullOrEmpty(lacreCor) ? "Não informada" : lacreCor;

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

                                         // The message is added to the mail queue with zero
                                         // attempts and not-sent status.
                                         _mailService.EnviarEmail(email);
                                     }
                                 }

                                 // agrupadorSalvo is captured from the enclosing method; a fresh
                                 // TB_AGRUPADOR has CO_SEQ_GRUPO 0, so the saved malote is looked
                                 // up again by its seal number (metadata 225) and origin unit, and
                                 // the last match is taken.
                                 if (agrupadorSalvo == null || agrupadorSalvo.CO_SEQ_GRUPO == 0)
                                 {
                                     var lacre = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == 225);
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
                                                            Codigo = 225,
                                                            Valor = lacre.NU_CONTEUDO
                                                        }
                                                    }
                                             },
                                             new ObservableCollection<string>() { "RL_AGRUPADOR_METADATA" }).LastOrDefault();
                                     }
                                 }

                                 // Copied into a local so the nested dispatcher call sees the
                                 // record found here, not any later change to the captured
                                 // variable.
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

                                 // Runs inside the dispatcher callback after a successful malote
                                 // save, because the return near the end skips the usual command
                                 // call for this path.
                                 if (AgrupadorSalvoCMD != null) AgrupadorSalvoCMD.Execute(true);
                             }
                             else
                             {
                                 // On failure the parent busy flag set earlier is cleared here,
                                 // since the synchronous clear below has already run.
                                 if (ParentViewModel != null)
                                 {
                                     ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                                 }
                             }
                         }
                          ));
                    }
                    else if (Grupo.CO_SEQ_TIPO_GRUPO == 19 && !IsEdition &&
                        UsuarioWPF.IsGealcProtocolo)
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                        {
                            if (MaloteBagGridView.ViewModel.CadastrarLacreBagTramitarMalotes(Agrupador))
                            {
                                if (agrupadorSalvo == null || agrupadorSalvo.CO_SEQ_GRUPO == 0)
                                {
                                    var lacre = Agrupador.RL_AGRUPADOR_METADATA.FirstOrDefault(p => p.CO_METADATA == 225);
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
                                                            Codigo = 225,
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
                        // Reload after save so the later parent link uses the stored key.
                        agrupadorSalvo = _agrupadorService.Save(Agrupador);
                        agrupadorSalvo = _agrupadorService.Load(new Agrupador()
                        {
                            Codigo = agrupadorSalvo.CO_SEQ_GRUPO
                        });
                    }

                    // Agrupador still has key 0 only when it was new; only types 2 and 8 are then
                    // linked to a parent typed in GrupoPai.
                    if (Agrupador.CO_SEQ_GRUPO == 0)
                    {
                        if (Grupo.CO_SEQ_TIPO_GRUPO == 2 ||
                            Grupo.CO_SEQ_TIPO_GRUPO == 8)
                        {
                            if (GrupoPai != "")
                            {
                                // The parent number drops the "PL" prefix and the last character,
                                // or the last two when a hyphen is present; for example "PL123-4"
                                // gives "123" and "PL1234" gives "123". int.Parse throws if
                                // anything non-numeric remains.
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
                        // A finished microfilm stops here, before the copy update and the screen
                        // refresh.
                        if (MicrofilmeFinalizado)
                        {
                            return string.Empty;
                        }

                        // The microfilm copy is recorded only when the metadata described as
                        // "MICROFILME CÓPIA" holds text.
                        if (Agrupador.RL_AGRUPADOR_METADATA.Any(p => p.ITipoMetadata.DescricaoFinal.ToUpper().Equals("MICROFILME CÓPIA")
                       && !string.IsNullOrEmpty(p.DS_CONTEUDO)))
                        {
                            _agrupadorService.AtualizarMicrofilmeCopia(Agrupador.CO_SEQ_GRUPO);
                        }
                    }

                    // For a type 19 group the first condition, type != 7, is already true, so the
                    // last clause adds nothing; this refresh runs for every group except type 7
                    // with an Solrevia user.
                    if (Grupo.CO_SEQ_TIPO_GRUPO != 7 ||
                        (Grupo.CO_SEQ_TIPO_GRUPO == 7 &&
                        !UsuarioWPF.IsEmpresaSolrevia) || (Grupo.CO_SEQ_TIPO_GRUPO == 19 &&
                        !UsuarioWPF.IsGealcProtocolo))
                    {
                        System.Windows.Application.Current.Dispatcher.BeginInvoke((Action)(() =>
                            {
                                // agrupadorSalvo is dereferenced inside the deferred call; on the
                                // type 19 Gealc path it is still the empty new record at this
                                // point, so Load is asked for code 0.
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

                if (ParentViewModel != null)
                {
                    ((PesquisarPacoteViewModel)ParentViewModel).IsBusyEditarAgrupador = false;
                }

                // Because && binds tighter than ||, this reads as (!IsEdition && type 7 &&
                // Solrevia) || (type 19 && Gealc); a type 19 record edited by a Gealc user also
                // returns here without running AgrupadorSalvoCMD.
                if (!IsEdition &&
                    (Grupo.CO_SEQ_TIPO_GRUPO == 7 && UsuarioWPF.IsEmpresaSolrevia) ||
                    (Grupo.CO_SEQ_TIPO_GRUPO == 19 && UsuarioWPF.IsGealcProtocolo)
                    )
                {
                    return String.Empty;
                }

                if (AgrupadorSalvoCMD == null)
                {
                    return String.Empty;
                }

                // An edited package sends "alterPacote" and clears IsPrinted so it can be printed
                // again; batch creation sends "impressaoLote".
                if (Grupo.CO_SEQ_TIPO_GRUPO == 1 && IsEdition)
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
                // Any exception on the synchronous path ends in this message box; errors inside
                // the dispatcher callbacks are not caught here.
                MessageBox.Show(ex.Message, "eror", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            return String.Empty;
        }
        #endregion
    }
}
