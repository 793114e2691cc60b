namespace WelvoZo.Corporativo.ServiceClient.EmpresaService {
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Primitives;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.Composition.PartCreationPolicyAttribute(System.ComponentModel.Composition.CreationPolicy.Shared)]
    [System.ComponentModel.Composition.ExportAttribute(typeof(IEmpresaService))]
    public class EmpresaServiceClient : System.ServiceModel.ClientBase<IEmpresaService>, IEmpresaService {
        
        public EmpresaServiceClient() {
        }
        
        public EmpresaServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EmpresaServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmpresaServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EmpresaServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public short SalvarEmpresa(WelvoZo.Corporativo.POCO.TB_EMPRESA empresa) {
            return base.Channel.SalvarEmpresa(empresa);
        }
        
        public short SalvarEmpresaWithHistory(WelvoZo.Corporativo.POCO.TB_EMPRESA empresa, decimal coUsuario) {
            return base.Channel.SalvarEmpresaWithHistory(empresa, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TB_EMPRESA CapturarEmpresa(short coEmpresa) {
            return base.Channel.CapturarEmpresa(coEmpresa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> FiltrarEmpresa(string nome, string fantasia, string cnpj) {
            return base.Channel.FiltrarEmpresa(nome, fantasia, cnpj);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> ListarEmpresa() {
            return base.Channel.ListarEmpresa();
        }
        
        public WelvoZo.Corporativo.POCO.TB_ENDERECO CapturarEndereco(string cep) {
            return base.Channel.CapturarEndereco(cep);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_NOME_FANTASIA> ListarEmpresaNomeFantasia() {
            return base.Channel.ListarEmpresaNomeFantasia();
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_EMPRESA> ListarNomeEmpresa(string nome) {
            return base.Channel.ListarNomeEmpresa(nome);
        }
        
        public void SalvarUnidade(WelvoZo.Corporativo.POCO.TB_UNIDADE unidade) {
            base.Channel.SalvarUnidade(unidade);
        }
        
        public void SalvarUnidadeWithHistory(WelvoZo.Corporativo.POCO.TB_UNIDADE unidade, decimal coUsuario) {
            base.Channel.SalvarUnidadeWithHistory(unidade, coUsuario);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidade(short cod) {
            return base.Channel.CapturarUnidade(cod);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidadeAgencia(string agencia, short coEmpresa) {
            return base.Channel.CapturarUnidadeAgencia(agencia, coEmpresa);
        }
        
        public short CapturarCodigoUnidadeAG(string agencia) {
            return base.Channel.CapturarCodigoUnidadeAG(agencia);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FiltrarUnidade(out int qtdeTotal, short empresa, System.Nullable<byte> tipo, string nome, string nuAgencia, System.Nullable<short> coUnidadePai, System.Nullable<bool> isUnidadePai, int qtdeporPg, int indice, bool excel) {
            return base.Channel.FiltrarUnidade(out qtdeTotal, empresa, tipo, nome, nuAgencia, coUnidadePai, isUnidadePai, qtdeporPg, indice, excel);
        }
        
        public System.Collections.Generic.Dictionary<short, string> ListarAgencias(short coEmpresa) {
            return base.Channel.ListarAgencias(coEmpresa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.Pesquisa.UnidadeHierarquia> ListarUnidade(short coEmpresa) {
            return base.Channel.ListarUnidade(coEmpresa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> ListarUnidadePorEmpresa(short coEmpresa) {
            return base.Channel.ListarUnidadePorEmpresa(coEmpresa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_UFS> ListarUfs() {
            return base.Channel.ListarUfs();
        }
        
        public int SalvarContato(WelvoZo.Corporativo.POCO.TB_CONTATOS contato) {
            return base.Channel.SalvarContato(contato);
        }
        
        public WelvoZo.Corporativo.POCO.TB_CONTATOS CapturarContato(int cod) {
            return base.Channel.CapturarContato(cod);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContato(System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato) {
            return base.Channel.FiltrarContato(coEmpresa, coUnidade, nomeContato);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContatoPaginacao(out int qtdeTotal, System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato, int qtdePorPg, int indice) {
            return base.Channel.FiltrarContatoPaginacao(out qtdeTotal, coEmpresa, coUnidade, nomeContato, qtdePorPg, indice);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_CONTATOS> FiltrarContatoSituacaoPaginado(out int qtdeTotal, System.Nullable<short> coEmpresa, System.Nullable<short> coUnidade, string nomeContato, System.Nullable<bool> situacao, int qtdePorPg, int indice) {
            return base.Channel.FiltrarContatoSituacaoPaginado(out qtdeTotal, coEmpresa, coUnidade, nomeContato, situacao, qtdePorPg, indice);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TA_CIDADE> FiltrarCidades(string UF) {
            return base.Channel.FiltrarCidades(UF);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_TIPO_UNIDADE> ListarTipoUnidade() {
            return base.Channel.ListarTipoUnidade();
        }
        
        public System.Collections.Generic.Dictionary<short, string> GetNomesUnidades(short coEmpresa) {
            return base.Channel.GetNomesUnidades(coEmpresa);
        }
        
        public System.Collections.Generic.Dictionary<short, string> GetNomesUnidadesEAgencias(short coEmpresa) {
            return base.Channel.GetNomesUnidadesEAgencias(coEmpresa);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> CapturarUnidades(System.Collections.ObjectModel.ObservableCollection<short> unidades) {
            return base.Channel.CapturarUnidades(unidades);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FilterUnit(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginaControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterUnit(filterEntity, ref paginaControl, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA> FilterAgency(WelvoZo.Corporativo.POCO.Pesquisa.UnidadeAgencia filterEntity, ref WelvoZo.Util.Paginacao.PaginacaoControl paginaControl, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterAgency(filterEntity, ref paginaControl, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE LoadUnit(WelvoZo.Corporativo.POCO.Pesquisa.Unidade filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadUnit(filterEntity, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE_AGENCIA LoadAgency(WelvoZo.Corporativo.POCO.Pesquisa.UnidadeAgencia filterEntity, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.LoadAgency(filterEntity, includes);
        }
        
        public System.Collections.ObjectModel.ObservableCollection<WelvoZo.Corporativo.POCO.TB_UNIDADE> FilterUnitNotPaged(WelvoZo.Corporativo.POCO.Pesquisa.Unidade unidade, System.Collections.ObjectModel.ObservableCollection<string> includes) {
            return base.Channel.FilterUnitNotPaged(unidade, includes);
        }
        
        public WelvoZo.Corporativo.POCO.TB_UNIDADE CapturarUnidadeCodigoCaixa(short cod) {
            return base.Channel.CapturarUnidadeCodigoCaixa(cod);
        }
        
        public WelvoZo.Corporativo.POCO.Retorno.EnderecoColetaResponse GetEnderecoforEmpresa(short coSeqEmpresa) {
            return base.Channel.GetEnderecoforEmpresa(coSeqEmpresa);
        }
    }
}
