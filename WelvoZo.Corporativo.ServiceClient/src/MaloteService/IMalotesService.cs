namespace WelvoZo.Corporativo.ServiceClient.MaloteService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MaloteService.IMalotesService")]
    public interface IMalotesService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/Filter", ReplyAction="http://tempuri.org/IMalotesService/FilterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/FilterCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/FilterCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/FilterCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/FilterCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoLotes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Util.Paginacao.PaginacaoControl))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CORES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPOITEM_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_RFID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_RFID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DIMENSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COBERTURA_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TRAMITE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MOTIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_HISTORICO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_VALIDACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_REGRA_VALID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CATEG_DOC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_CONTATOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_CONTATO_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_CONTATO_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TELEFONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ENDERECO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_UFS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PROPOSTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PESSOA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ENDERECO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TELEFONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DICIONARIO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_EVENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ESCANINHO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRIORIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CORES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoAutenticacao))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Estoque))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ArquivoMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Tramite))]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/FilterInventory", ReplyAction="http://tempuri.org/IMalotesService/FilterInventoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/FilterInventoryCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/FilterInventoryCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/FilterInventoryCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/FilterInventoryCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE> FilterInventory(WelvoZo.Corporativo.POCO.Pesquisa.Estoque filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/FilterNotPaged", ReplyAction="http://tempuri.org/IMalotesService/FilterNotPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/FilterNotPagedCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/FilterNotPagedCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/FilterNotPagedCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/FilterNotPagedCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoLotes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Util.Paginacao.PaginacaoControl))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CORES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPOITEM_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_RFID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_RFID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DIMENSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COBERTURA_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TRAMITE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MOTIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_HISTORICO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_VALIDACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_REGRA_VALID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CATEG_DOC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_CONTATOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_CONTATO_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_CONTATO_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TELEFONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ENDERECO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_UFS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PROPOSTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PESSOA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ENDERECO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TELEFONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DICIONARIO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_EVENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ESCANINHO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRIORIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CORES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoAutenticacao))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Estoque))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ArquivoMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Tramite))]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/LoadById", ReplyAction="http://tempuri.org/IMalotesService/LoadByIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/LoadByIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/LoadByIdCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/LoadByIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/LoadByIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES LoadById(long id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/Load", ReplyAction="http://tempuri.org/IMalotesService/LoadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/LoadCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/LoadCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/LoadCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/LoadCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DtoLotes))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Util.Paginacao.PaginacaoControl))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoMetadata))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoUnidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoGrupo))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.TipoItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Enums.SituacaoTramite))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<int>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<long>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<string>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CORES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPOITEM_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ITEMS_DIVERGENTES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_AGRUPADOR))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_RFID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_RFID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_AGRUPADOR>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DIMENSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DIMENSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_FILA_PROCESSO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SINISTRO_CHECKLIST))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_SINISTRO_CHECKLIST>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COBERTURA_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TRAMITE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_CONVERSA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_USUARIO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MOTIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_HISTORICO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_HISTORICO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PTD_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_TIPODOC_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_VALIDACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_REGRA_VALID))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CATEG_DOC))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_INTEGRACAO_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_INTEGRACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_INTEGRACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PERMISSAO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_UNIDADE_CONTATO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_CONTATOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_CONTATO_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_CONTATO_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TELEFONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_EMPRESA_FONES))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ENDERECO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_CIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_UFS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRODUTO_CLIENTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PRODUTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_PROPOSTA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PROPOSTA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PESSOA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ENDERECO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TELEFONES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PRODUTO_ASE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_TG_GRUPO_DADOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_REGRA_VALID>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DICIONARIO_DADOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_AGRUPADOR_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TRAMITE_PESO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_INCONSISTENCIA_LOCALIZACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_EVENTO_ITEM))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_TIPO_EVENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_ESCANINHO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_PRODUTO_TIPO_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_PRIORIDADE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_LOG_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TA_STATUS_EMPRESTIMO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_COLETA_RETIFICACAO))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESTIMO_ITEM>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TRAMITE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOC_GRUPO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_PROTOCOLO_LEGADO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_ETIQUETA_IMPRESSAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_IMAGEM_DOCUMENTO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.VW_GRUPO_DADOS_METADATA>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ITENS_RECEBIDOS>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_REDISTRIBUICAO>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CORES>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.GrupoDados))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Metadata>))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Usuario))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Unidade))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Empresa))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Produto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoProduto))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ProdutoTipoDocumento))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.TipoAutenticacao))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Fila))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ItemMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Estoque))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.ArquivoMalote))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Agrupador))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.Pesquisa.Tramite))]
        WelvoZo.Corporativo.POCO.TB_MALOTES Load(WelvoZo.Corporativo.POCO.Pesquisa.Malote filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/Save", ReplyAction="http://tempuri.org/IMalotesService/SaveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/SaveCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/SaveCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/SaveCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/SaveCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void Save(WelvoZo.Corporativo.POCO.TB_MALOTES entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GerarNumeroEvelope", ReplyAction="http://tempuri.org/IMalotesService/GerarNumeroEvelopeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GerarNumeroEvelopeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GerarNumeroEvelopeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GerarNumeroEvelopeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GerarNumeroEvelopeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        decimal GerarNumeroEvelope(System.Nullable<short> coUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/InserirMalote", ReplyAction="http://tempuri.org/IMalotesService/InserirMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/InserirMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/InserirMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/InserirMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/InserirMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        int InserirMalote(WelvoZo.Corporativo.POCO.TB_MALOTES malote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/SolicitarMalote", ReplyAction="http://tempuri.org/IMalotesService/SolicitarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/SolicitarMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/SolicitarMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/SolicitarMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/SolicitarMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int SolicitarMalote(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE malote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarEstoqueUnidade", ReplyAction="http://tempuri.org/IMalotesService/CapturarEstoqueUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarEstoqueUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarEstoqueUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarEstoqueUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarEstoqueUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE CapturarEstoqueUnidade(int codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidade", ReplyAction="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidadeCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidadeCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidadeCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/QtdeSolicitacoesUnidadeCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int QtdeSolicitacoesUnidade(int codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/QtdeLotesNecessarios", ReplyAction="http://tempuri.org/IMalotesService/QtdeLotesNecessariosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/QtdeLotesNecessariosCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/QtdeLotesNecessariosCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/QtdeLotesNecessariosCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/QtdeLotesNecessariosCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int QtdeLotesNecessarios(short codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentral", ReplyAction="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentralResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentralCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentralCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentralCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/QtdeMalotesEstoqueCentralCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int QtdeMalotesEstoqueCentral();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarLote", ReplyAction="http://tempuri.org/IMalotesService/CapturarLoteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarLoteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarLoteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarLoteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarLoteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES CapturarLote(System.Nullable<long> nuLote, System.Nullable<long> nuMalote, System.Nullable<byte> tpMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarMalote", ReplyAction="http://tempuri.org/IMalotesService/CapturarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMalote(long nuMalote, byte nuTipoMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarMalotePorId", ReplyAction="http://tempuri.org/IMalotesService/CapturarMalotePorIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotePorIdCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotePorIdCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotePorIdCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotePorIdCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMalotePorId(int coMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarMaloteEnvio", ReplyAction="http://tempuri.org/IMalotesService/CapturarMaloteEnvioResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteEnvioCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteEnvioCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteEnvioCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteEnvioCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMaloteEnvio(long nuMalote, byte tipoMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidade", ReplyAction="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidadeCLBusinessDetailFa" +
            "ult", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidadeCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidadeCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListarMalotesDisponiveisUnidadeCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> ListarMalotesDisponiveisUnidade(out int qtdeTotal, System.Nullable<int> nuLote, System.Nullable<long> numeroMalote, System.Nullable<short> codUnidade, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoes", ReplyAction="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoesCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoesCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoesCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarMaloteComTramitacoesCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTES CapturarMaloteComTramitacoes(long nuMalote, byte tipoMalote, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/EnviarMalote", ReplyAction="http://tempuri.org/IMalotesService/EnviarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        int EnviarMalote(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO tb, WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE solicitacao, bool distribuicao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/EnviarMaloteComTramite", ReplyAction="http://tempuri.org/IMalotesService/EnviarMaloteComTramiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteComTramiteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteComTramiteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteComTramiteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/EnviarMaloteComTramiteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        int EnviarMaloteComTramite(WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO tb, int coUsuarioEnvio, bool cadastrado);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RedistribuirMalote", ReplyAction="http://tempuri.org/IMalotesService/RedistribuirMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RedistribuirMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RedistribuirMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RedistribuirMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RedistribuirMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void RedistribuirMalote(short unidadeAtual, short unidadeDestino, WelvoZo.Corporativo.POCO.TB_MALOTES malote, int codUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCritico", ReplyAction="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCriticoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCriticoCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCriticoCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCriticoCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GetUnidadesEstoqueCriticoCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.BLL.DAL.DtoUnidadeEstoqueCritico> GetUnidadesEstoqueCritico();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCritico", ReplyAction="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCriticoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCriticoCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCriticoCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCriticoCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListaUnidadesEstoqueCriticoCLLegacyDetailFaul" +
            "t", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE> ListaUnidadesEstoqueCritico(out int qtdeTotal, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/AdicionarDocMalote", ReplyAction="http://tempuri.org/IMalotesService/AdicionarDocMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/AdicionarDocMaloteCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/AdicionarDocMaloteCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/AdicionarDocMaloteCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/AdicionarDocMaloteCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AdicionarDocMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GetListaSolicitacoes", ReplyAction="http://tempuri.org/IMalotesService/GetListaSolicitacoesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GetListaSolicitacoesCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GetListaSolicitacoesCLValidationDetailF" +
            "ault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GetListaSolicitacoesCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GetListaSolicitacoesCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE> GetListaSolicitacoes(int codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotes", ReplyAction="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotesCLBusinessDetailFa" +
            "ult", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotesCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotesCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListaSolicitacoesMalotesCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE> ListaSolicitacoesMalotes(out int qtdeTotal, System.Nullable<int> codUnidade, string atendimento, System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/PesquisarMalotes", ReplyAction="http://tempuri.org/IMalotesService/PesquisarMalotesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> PesquisarMalotes(out int qtdeTotal, System.Nullable<int> nuLote, System.Nullable<long> nuMalote, System.Nullable<byte> tipoMalote, string stSituacao, System.Nullable<int> coUsuarioResponsavel, System.Nullable<short> coUnidade, System.Nullable<System.DateTime> dtInicial, System.Nullable<System.DateTime> dtFinal, System.Nullable<int> coFila, System.Nullable<bool> maloteVazio, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoque", ReplyAction="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoqueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoqueCLBusinessDetailFa" +
            "ult", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoqueCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoqueCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/PesquisarMalotesEmEstoqueCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> PesquisarMalotesEmEstoque(short coUnidade, System.Nullable<long> nuMalote, System.Nullable<byte> tipoMalote, string situacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RecuperarEnvioMalote", ReplyAction="http://tempuri.org/IMalotesService/RecuperarEnvioMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RecuperarEnvioMaloteCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RecuperarEnvioMaloteCLValidationDetai" +
            "lFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RecuperarEnvioMaloteCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RecuperarEnvioMaloteCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO RecuperarEnvioMalote(int coMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GetLotePorMalote", ReplyAction="http://tempuri.org/IMalotesService/GetLotePorMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GetLotePorMaloteCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GetLotePorMaloteCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GetLotePorMaloteCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GetLotePorMaloteCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        DtoLotes GetLotePorMalote(long num);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidade", ReplyAction="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidadeCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidadeCLValidationDeta" +
            "ilFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidadeCLErrorDetailFa" +
            "ult", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/AtualizarEstoqueCriticoUnidadeCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AtualizarEstoqueCriticoUnidade(WelvoZo.Corporativo.POCO.TB_UNIDADE_ESTOQUE unidadeEstoque);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/AtualizarAG", ReplyAction="http://tempuri.org/IMalotesService/AtualizarAGResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/AtualizarAGCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/AtualizarAGCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/AtualizarAGCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/AtualizarAGCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AtualizarAG(WelvoZo.Corporativo.POCO.TB_MALOTES malote, string coUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLog", ReplyAction="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLogCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLogCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLogCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteAGWithLogCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void UpdateMaloteAGWithLog(WelvoZo.Corporativo.POCO.TB_MALOTES malote, string coUnidade, decimal coUsuario, string motivo, System.Nullable<byte> coMotivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMalote", ReplyAction="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMaloteCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMaloteCLValidationDe" +
            "tailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMaloteCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoNoMaloteCLLegacyDeta" +
            "ilFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void RecepcionarDocumentoNoMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, int coFila);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMalote", ReplyAction="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMaloteCLBusinessD" +
            "etailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMaloteCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMaloteCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RecepcionarDocumentoComMaloteCLLegacyDetai" +
            "lFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void RecepcionarDocumentoComMalote(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, int coMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListarCoresMalote", ReplyAction="http://tempuri.org/IMalotesService/ListarCoresMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListarCoresMaloteCLBusinessDetailFault" +
            "", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListarCoresMaloteCLValidationDetailFaul" +
            "t", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListarCoresMaloteCLErrorDetailFault" +
            "", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListarCoresMaloteCLLegacyDetailFault" +
            "", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CORES> ListarCoresMalote();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/CapturarMalotesFila", ReplyAction="http://tempuri.org/IMalotesService/CapturarMalotesFilaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotesFilaCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotesFilaCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotesFilaCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/CapturarMalotesFilaCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO> CapturarMalotesFila(out int qtdeTotal, int codFila, System.Nullable<long> nuMalote, System.Nullable<byte> tpMalote, int qtdePorPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFila", ReplyAction="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFilaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFilaCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFilaCLValidationD" +
            "etailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFilaCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GetQuantidadeMalotesFilaCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int GetQuantidadeMalotesFila(int codFila);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RemoverMaloteFila", ReplyAction="http://tempuri.org/IMalotesService/RemoverMaloteFilaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RemoverMaloteFilaCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RemoverMaloteFilaCLValidationDe" +
            "tailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RemoverMaloteFilaCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RemoverMaloteFilaCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        void RemoverMaloteFila(int codMalote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/AceitarMaloteItem", ReplyAction="http://tempuri.org/IMalotesService/AceitarMaloteItemResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/AceitarMaloteItemCLBusinessDetailF" +
            "ault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/AceitarMaloteItemCLValidationDe" +
            "tailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/AceitarMaloteItemCLErrorDetailF" +
            "ault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/AceitarMaloteItemCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        int AceitarMaloteItem(int coMalote, int coSeqItemMalote, bool coAceite, int coUsuario);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidade", ReplyAction="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidadeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidadeCLBusine" +
            "ssDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidadeCLValida" +
            "tionDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidadeCLErrorD" +
            "etailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RecuperarMaloteFilaUnidadeCLLegacyD" +
            "etailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_MALOTE_ENVIO RecuperarMaloteFilaUnidade(int codFila, short codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/AtualizarMalote", ReplyAction="http://tempuri.org/IMalotesService/AtualizarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/AtualizarMaloteCLBusinessDetailFau" +
            "lt", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/AtualizarMaloteCLValidationDeta" +
            "ilFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/AtualizarMaloteCLErrorDetailFa" +
            "ult", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/AtualizarMaloteCLLegacyDetailF" +
            "ault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void AtualizarMalote(WelvoZo.Corporativo.POCO.TB_MALOTES malote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/UpdateMaloteWithLog", ReplyAction="http://tempuri.org/IMalotesService/UpdateMaloteWithLogResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteWithLogCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteWithLogCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteWithLogCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/UpdateMaloteWithLogCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        void UpdateMaloteWithLog(WelvoZo.Corporativo.POCO.TB_MALOTES malote, decimal coUsuario, string motivo, System.Nullable<byte> coMotivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ValidarGrupoMalote", ReplyAction="http://tempuri.org/IMalotesService/ValidarGrupoMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ValidarGrupoMaloteCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ValidarGrupoMaloteCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ValidarGrupoMaloteCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ValidarGrupoMaloteCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        WelvoZo.Corporativo.POCO.TB_AGRUPADOR ValidarGrupoMalote(int codGrupo, short codUnidade);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RejeitarMalote", ReplyAction="http://tempuri.org/IMalotesService/RejeitarMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RejeitarMaloteCLBusinessDetailFaul" +
            "t", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RejeitarMaloteCLValidationDetail" +
            "Fault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RejeitarMaloteCLErrorDetailFaul" +
            "t", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RejeitarMaloteCLLegacyDetailFa" +
            "ult", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        void RejeitarMalote(WelvoZo.Corporativo.POCO.TB_SOLICITACAO_MALOTE malote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/GetMalotesPorArquivo", ReplyAction="http://tempuri.org/IMalotesService/GetMalotesPorArquivoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/GetMalotesPorArquivoCLBusinessDe" +
            "tailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/GetMalotesPorArquivoCLValidatio" +
            "nDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/GetMalotesPorArquivoCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/GetMalotesPorArquivoCLLegacyDeta" +
            "ilFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> GetMalotesPorArquivo(int co_arquivo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListarArquivoMalote", ReplyAction="http://tempuri.org/IMalotesService/ListarArquivoMaloteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListarArquivoMaloteCLBusinessD" +
            "etailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListarArquivoMaloteCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListarArquivoMaloteCLErrorDetai" +
            "lFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListarArquivoMaloteCLLegacyDeta" +
            "ilFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ListarArquivoMalotes_Result> ListarArquivoMalote(out int qtdeTotal, WelvoZo.Corporativo.POCO.Pesquisa.ArquivoMalote filtro, int qtdeporPg, int indice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/SaveListEnvelopes", ReplyAction="http://tempuri.org/IMalotesService/SaveListEnvelopesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/SaveListEnvelopesCLBusinessD" +
            "etailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/SaveListEnvelopesCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/SaveListEnvelopesCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/SaveListEnvelopesCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        void SaveListEnvelopes(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MALOTES> lstEnvelopes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/RegularizarSolicitacao", ReplyAction="http://tempuri.org/IMalotesService/RegularizarSolicitacaoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/RegularizarSolicitacaoCL" +
            "BusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/RegularizarSolicitacaoCL" +
            "ValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/RegularizarSolicitacaoCL" +
            "ErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/RegularizarSolicitacaoCL" +
            "LegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        bool RegularizarSolicitacao(int coSeqSolicitacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgencias", ReplyAction="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgenciasResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgenci" +
            "asCLBusinessDetailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgenci" +
            "asCLValidationDetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgenci" +
            "asCLErrorDetailFault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/MalotesNaoEnviadosPorAgenci" +
            "asCLLegacyDetailFault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.MalotesNaoEnviadosPorAgencias_Result> MalotesNaoEnviadosPorAgencias(System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/ListarColetasEnvelope", ReplyAction="http://tempuri.org/IMalotesService/ListarColetasEnvelopeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/ListarColetasEnvelopeCLBusinessDeta" +
            "ilFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/ListarColetasEnvelopeCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/ListarColetasEnvelopeCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/ListarColetasEnvelopeCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE> ListarColetasEnvelope(WelvoZo.Corporativo.POCO.Enums.TipoUnidade tipoUnidade, int situacao, int co_unidade, System.Nullable<System.DateTime> dataInicial, System.Nullable<System.DateTime> dataFinal, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMalotesService/SalvarColeta", ReplyAction="http://tempuri.org/IMalotesService/SalvarColetaResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLBusinessDetail), Action="http://tempuri.org/IMalotesService/SalvarColetaCLBusinessD" +
            "etailFault", Name="CLBusinessDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLValidationDetail), Action="http://tempuri.org/IMalotesService/SalvarColetaCLValidation" +
            "DetailFault", Name="CLValidationDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details" +
            "")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLErrorDetail), Action="http://tempuri.org/IMalotesService/SalvarColetaCLErrorDetail" +
            "Fault", Name="CLErrorDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Details")]
        [System.ServiceModel.FaultContractAttribute(typeof(WelvoZo.Library.Exceptions.Details.CLLegacyDetail), Action="http://tempuri.org/IMalotesService/SalvarColetaCLLegacyDetail" +
            "Fault", Name="CLLegacyDetail", Namespace="http://schemas.datacontract.org/2004/07/WelvoZo.Library.Exceptions.Detail" +
            "s")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA))]
        int SalvarColeta(WelvoZo.Corporativo.POCO.TB_COLETA_ENVELOPE coleta);
    }
}
