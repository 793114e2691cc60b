namespace WelvoZo.Corporativo.ServiceClient.DocumentoService {
    using System;
    using System.Collections.ObjectModel;
    using WelvoZo.Corporativo.POCO;
    using WelvoZo.Core.Security.POCO;

    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.ComponentModel.Composition;
    using WelvoZo.Corporativo.POCO.Pesquisa;
    using WelvoZo.Util.Paginacao;
    using WelvoZo.Corporativo.POCO.Retorno;
    using WelvoZo.Corporativo.POCO.EntregaDoBem;
    using WelvoZo.Corporativo.POCO.Alnonia;
    using WelvoZo.Corporativo.POCO.HCP;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ExportAttribute(typeof(IDocumentoService))]
    [PartCreationPolicyAttribute(CreationPolicy.Shared)]
    public class DocumentoServiceClient : System.ServiceModel.ClientBase<IDocumentoService>, IDocumentoService {

        public DocumentoServiceClient() {
        }

        public DocumentoServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName) {
        }

        public DocumentoServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public DocumentoServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress) {
        }

        public DocumentoServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS LoadById(long idEntity) {
            return base.Channel.LoadById(idEntity);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS Load(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Load(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS LoadFullText(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadFullText(usuario, filterEntity, includes);
        }

        public void Delete(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            base.Channel.Delete(documento, usuario);
        }

        public void DeletarDocumentoMotivo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, string motivo, System.Nullable<byte> coMotivo) {
            base.Channel.DeletarDocumentoMotivo(documento, usuario, motivo, coMotivo);
        }

        public void Undelete(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            base.Channel.Undelete(documento, usuario);
        }

        public WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO LoadFile(WelvoZo.Corporativo.POCO.Pesquisa.Arquivo filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadFile(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA LoadConference(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadConference(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW LoadInvoice(long idDocumento) {
            return base.Channel.LoadInvoice(idDocumento);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> Filter(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.Filter(filterEntity, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterNotPaged(filterEntity, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterFullText(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, string metadado, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterFullText(usuario, filterEntity, metadado, ref paginacaoControl);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterFullTextExact(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento documento) {
            return base.Channel.FilterFullTextExact(usuario, documento);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA> FilterConference(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterConference(filterEntity, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA> FilterConferenceNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.DocumentoConferencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterConferenceNotPaged(filterEntity, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterAdvanced(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterAdvanced(usuario, filterEntity, ref paginacaoControl);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_ConsultaDocumento_PAR_Result> FilterDocumentsPAR(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.FilterDocumentsPAR(usuario, filterEntity, ref paginacaoControl);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_DOCUMENTO_ARQUIVO> FilterFile(WelvoZo.Corporativo.POCO.Pesquisa.Arquivo filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterFile(filterEntity, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterWithAccess(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterWithAccess(usuario, filterEntity, ref paginacaoControl, includes);
        }

        public int Count(WelvoZo.Corporativo.POCO.Pesquisa.Documento documento) {
            return base.Channel.Count(documento);
        }

        public void SaveConference(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA entity) {
            base.Channel.SaveConference(entity);
        }

        public void SaveInvoice(WelvoZo.Corporativo.POCO.TB_DOCUMENTO_FATURA_NEW entity) {
            base.Channel.SaveInvoice(entity);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_TIPO_CONFERENCIA> ListConferenceTypes() {
            return base.Channel.ListConferenceTypes();
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_DOCUMENTO> ListarTiposDocumentos(short coProdutoCliente) {
            return base.Channel.ListarTiposDocumentos(coProdutoCliente);
        }

        public WelvoZo.Corporativo.POCO.TA_TIPO_METADATA CapturarMetadaPrincipal(short coTipoDocumento) {
            return base.Channel.CapturarMetadaPrincipal(coTipoDocumento);
        }

        public long Salvar(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            return base.Channel.Salvar(documento, usuario);
        }

        public long SalvarDocumentoeVincularLegado(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, int coItemEmprestimo) {
            return base.Channel.SalvarDocumentoeVincularLegado(documento, usuario, coItemEmprestimo);
        }

        public void Save(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario) {
            base.Channel.Save(documento, usuario);
        }

        public long SalvarDocumentoMotivo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Core.Security.POCO.TB_USUARIO usuario, string motivo, System.Nullable<byte> coMotivo) {
            return base.Channel.SalvarDocumentoMotivo(documento, usuario, motivo, coMotivo);
        }

        public long SalvarComGrupo(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Corporativo.POCO.RL_DOC_GRUPO rlDocGrupo, short coProduto) {
            return base.Channel.SalvarComGrupo(documento, rlDocGrupo, coProduto);
        }

        public void RemoverDocumentoMalote(int codDocumento, int codMalote) {
            base.Channel.RemoverDocumentoMalote(codDocumento, codMalote);
        }

        public WelvoZo.Corporativo.POCO.RL_DOC_GRUPO CapturarDocGrupo(long coDocumento) {
            return base.Channel.CapturarDocGrupo(coDocumento);
        }

        public void RetirarDocumentoGrupo(WelvoZo.Corporativo.POCO.RL_DOC_GRUPO docGrupo) {
            base.Channel.RetirarDocumentoGrupo(docGrupo);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarDocsPendentesRecebimento(short coUnidade) {
            return base.Channel.ListarDocsPendentesRecebimento(coUnidade);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarSinistrosPorSCPJUD(decimal coUsuario, string numeroSCPJUD) {
            return base.Channel.ListarSinistrosPorSCPJUD(coUsuario, numeroSCPJUD);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarSCPJUDsPorSinistro(decimal coUsuario, string numeroSinistro) {
            return base.Channel.ListarSCPJUDsPorSinistro(coUsuario, numeroSinistro);
        }

        public long SalvarComTramite(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documento, WelvoZo.Corporativo.POCO.TB_UNIDADE unidadeDestino, int coUsuario) {
            return base.Channel.SalvarComTramite(documento, unidadeDestino, coUsuario);
        }

        public WelvoZo.Corporativo.POCO.TB_MALOTES DocNoMalote(long coDocumento) {
            return base.Channel.DocNoMalote(coDocumento);
        }

        public WelvoZo.Corporativo.POCO.TramitacaoTOB VerificarDoc(long coDocumento, short coUnidade) {
            return base.Channel.VerificarDoc(coDocumento, coUnidade);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.SP_IMAGEM_JURIDICO> GetImagemJuridico(string nuDocumento, string gdTipoDocumento, System.Nullable<int> pagina) {
            return base.Channel.GetImagemJuridico(nuDocumento, gdTipoDocumento, pagina);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result> FiltrarPropostas() {
            return base.Channel.FiltrarPropostas();
        }

        public string AtualizarProposta(WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result Proposta) {
            return base.Channel.AtualizarProposta(Proposta);
        }

        public string InserirPropostaOcorrencia(WelvoZo.Corporativo.POCO.Proc_Propostas_Pendentes_Result Proposta) {
            return base.Channel.InserirPropostaOcorrencia(Proposta);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTO_CONFERENCIA GetUsuarioRevisor(int Nu_Documento) {
            return base.Channel.GetUsuarioRevisor(Nu_Documento);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_MOTIVO_CONFERENCIA> ListarMotivosConferencia(WelvoZo.Corporativo.POCO.Pesquisa.MotivoConferencia motivoConferencia) {
            return base.Channel.ListarMotivosConferencia(motivoConferencia);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_MOTIVO> ListarMotivosDaAcao() {
            return base.Channel.ListarMotivosDaAcao();
        }

        public void SaveLogBloqueioConference(WelvoZo.Corporativo.POCO.TB_LOG_BLOQUEIO_CONFERENCIA logBloqueioConference) {
            base.Channel.SaveLogBloqueioConference(logBloqueioConference);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO> ListarTipoSinistro() {
            return base.Channel.ListarTipoSinistro();
        }

        public WelvoZo.Corporativo.POCO.TB_TIPO_SINISTRO GetTipoSinistro(int coTipoSinistro) {
            return base.Channel.GetTipoSinistro(coTipoSinistro);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.ConsultarDocumentoASE_Result> GetDetalhesDocumentoASE(System.Nullable<long> codigoDocumento) {
            return base.Channel.GetDetalhesDocumentoASE(codigoDocumento);
        }

        public void SaveDocumentoAviso(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> model) {
            base.Channel.SaveDocumentoAviso(model);
        }

        public WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetDocumentoAvisoChecklist(long coDocumentoChecklist) {
            return base.Channel.GetDocumentoAvisoChecklist(coDocumentoChecklist);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> GetDocumentosChecklistASE(long coDocumentoAse, bool incluirOpcionais) {
            return base.Channel.GetDocumentosChecklistASE(coDocumentoAse, incluirOpcionais);
        }

        public void SaveUpdateDocumentoAviso(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> model) {
            base.Channel.SaveUpdateDocumentoAviso(model);
        }

        public int GetAvisoPendenteCount(short coUnidadeCadastro) {
            return base.Channel.GetAvisoPendenteCount(coUnidadeCadastro);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> GetAvisoPendentes(short coUnidadeCadastro, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.GetAvisoPendentes(coUnidadeCadastro, filterEntity, ref paginacaoControl, includes);
        }

        public WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetAvisoCheckListById(int coSeqDocCheckList) {
            return base.Channel.GetAvisoCheckListById(coSeqDocCheckList);
        }

        public WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST GetAvisoCheckList(int coSeqDocCheckList, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.GetAvisoCheckList(coSeqDocCheckList, includes);
        }

        public void SaveDocumentoAvisoCheckList(WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST model) {
            base.Channel.SaveDocumentoAvisoCheckList(model);
        }

        public System.Nullable<int> GetAvisoChecklistCoProTipoDoc(int coProduto, int coSeqSinistroChecklist, int coProdutoTipoDocPai) {
            return base.Channel.GetAvisoChecklistCoProTipoDoc(coProduto, coSeqSinistroChecklist, coProdutoTipoDocPai);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterCadastroASE(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterCadastroASE(filterEntity, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar> FilterListaAreaDeTrabalhoPar(WelvoZo.Corporativo.POCO.Pesquisa.Documento filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterListaAreaDeTrabalhoPar(filterEntity, includes);
        }

        public WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar FilterAreaDeTrabalhoPar(WelvoZo.Corporativo.POCO.Retorno.AreaDeTrabalhoPar areaDeTrabalho, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterAreaDeTrabalhoPar(areaDeTrabalho, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.RL_DOCUMENTO_AVISO_CHECKLIST> GetChecklistsByCodigoAse(long coAse, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.GetChecklistsByCodigoAse(coAse, includes);
        }

        public bool TratarDocumentosAse(System.Collections.ObjectModel.ObservableCollection<long> coAse) {
            return base.Channel.TratarDocumentosAse(coAse);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ListarDocumentosJuridicos(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.Documento> filters, WelvoZo.Corporativo.POCO.Pesquisa.Documento filterFilhos, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ListarDocumentosJuridicos(filters, filterFilhos, ref paginacaoControl, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> ObterListaTipoDeRecibo() {
            return base.Channel.ObterListaTipoDeRecibo();
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> FilterListaTipoDeRecibo(WelvoZo.Corporativo.POCO.Pesquisa.Documento filter, int registrosPorPagina, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterListaTipoDeRecibo(filter, registrosPorPagina, includes);
        }

        public WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo FilterTipoDeRecibo(WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo tipoDeRecibo, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterTipoDeRecibo(tipoDeRecibo, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<long> ObterListaCodigosDocumentosRecibo(System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.TipoDeRecibo> listaTipoRecibo) {
            return base.Channel.ObterListaCodigosDocumentosRecibo(listaTipoRecibo);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> FilterDocumentosFilhosAdministrativoSemRecibos(WelvoZo.Corporativo.POCO.Pesquisa.Documento filter, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterDocumentosFilhosAdministrativoSemRecibos(filter, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosJuridicosPorNumeroDeScpjud(string numeroScpjud, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ObterListaDocumentosJuridicosPorNumeroDeScpjud(numeroScpjud, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosAdministrativosPorNumeroDeSinistro(string numeroSinistro, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ObterListaDocumentosAdministrativosPorNumeroDeSinistro(numeroSinistro, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosJuridicosPorNumeroDeSinistro(string numeroSinistro, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ObterListaDocumentosJuridicosPorNumeroDeSinistro(numeroSinistro, includes);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_DOCUMENTOS> ObterListaDocumentosAdministrativosPorNumeroDeScpjud(string numeroScpjud, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ObterListaDocumentosAdministrativosPorNumeroDeScpjud(numeroScpjud, includes);
        }

        public WelvoZo.Corporativo.POCO.EntregaDoBem.Retorno SaveDocumentoEntregaDoBem(WelvoZo.Corporativo.POCO.EntregaDoBem.Contrato dadosContrato, WelvoZo.Corporativo.POCO.EntregaDoBem.Documento dadosDocumento, long coUsuario) {
            return base.Channel.SaveDocumentoEntregaDoBem(dadosContrato, dadosDocumento, coUsuario);
        }

        public WelvoZo.Corporativo.POCO.Alnonia.Retorno SaveDocumentoAlnonia(WelvoZo.Corporativo.POCO.Alnonia.Documento dadosDocumento, long coUsuario) {
            return base.Channel.SaveDocumentoAlnonia(dadosDocumento, coUsuario);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Retorno.DocumentoResponse> GetDocumentoHCP(WelvoZo.Corporativo.POCO.Pesquisa.Usuario usuario, WelvoZo.Corporativo.POCO.HCP.DocumentoRequest request, ref WelvoZo.Util.Paginacao.PaginacaoControl paginacaoControl) {
            return base.Channel.GetDocumentoHCP(usuario, request, ref paginacaoControl);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO> ListTipoAutenticacao(System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.ListTipoAutenticacao(includes);
        }

        public WelvoZo.Corporativo.POCO.TB_TIPO_AUTENTICACAO LoadTipoAutenticacaoById(long id) {
            return base.Channel.LoadTipoAutenticacaoById(id);
        }

        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.sp_DocumentosCadastradosPorUnidadeDetalhado_Result> FilterDocumentosCadastradosPorUnidadeDetalhado(System.DateTime dtInicio, System.DateTime dtFim, short coUnidade, short coProduto, short coTipoDocumento, short coTipoUnidade) {
            return base.Channel.FilterDocumentosCadastradosPorUnidadeDetalhado(dtInicio, dtFim, coUnidade, coProduto, coTipoDocumento, coTipoUnidade);
        }

        public WelvoZo.Corporativo.POCO.TB_DOCUMENTOS GetDocumentoPai(WelvoZo.Corporativo.POCO.TB_DOCUMENTOS documentoFilho, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.GetDocumentoPai(documentoFilho, includes);
        }

        public bool ProdutosMesmaDiretoriaPorDocumento(long codigoDocumento, short codigoNovoProduto) {
            return base.Channel.ProdutosMesmaDiretoriaPorDocumento(codigoDocumento, codigoNovoProduto);
        }
    }
}
