namespace WelvoZo.Corporativo.Module.Protocolo.Localization {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Language {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Language() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WelvoZo.Corporativo.Module.Protocolo.Localization.Language", typeof(Language).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Aceito.
        /// </summary>
        internal static string Aceito {
            get {
                return ResourceManager.GetString("Aceito", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Armário.
        /// </summary>
        internal static string Armario {
            get {
                return ResourceManager.GetString("Armario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Armazenamento.
        /// </summary>
        internal static string Armazenamento {
            get {
                return ResourceManager.GetString("Armazenamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Arquivo.
        /// </summary>
        internal static string Arquivo {
            get {
                return ResourceManager.GetString("Arquivo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Ativar.
        /// </summary>
        internal static string Ativar {
            get {
                return ResourceManager.GetString("Ativar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cadastrar Documental.
        /// </summary>
        internal static string CadastrarDoc {
            get {
                return ResourceManager.GetString("CadastrarDoc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Caixa.
        /// </summary>
        internal static string Caixa {
            get {
                return ResourceManager.GetString("Caixa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Caixa Administrativa.
        /// </summary>
        internal static string CaixaAdministrativa {
            get {
                return ResourceManager.GetString("CaixaAdministrativa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Checklist.
        /// </summary>
        internal static string Checklist {
            get {
                return ResourceManager.GetString("Checklist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Data.
        /// </summary>
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a O destino é responsável pelo documento e portanto não deve ser o mesmo.
        /// </summary>
        internal static string DestinoInvalido {
            get {
                return ResourceManager.GetString("DestinoInvalido", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Documento.
        /// </summary>
        internal static string Documento {
            get {
                return ResourceManager.GetString("Documento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Documento Anexo.
        /// </summary>
        internal static string DocumentoAnexo {
            get {
                return ResourceManager.GetString("DocumentoAnexo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Empresa.
        /// </summary>
        internal static string Empresa {
            get {
                return ResourceManager.GetString("Empresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Entrada.
        /// </summary>
        internal static string Entrada {
            get {
                return ResourceManager.GetString("Entrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Envelope.
        /// </summary>
        internal static string Envelope {
            get {
                return ResourceManager.GetString("Envelope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Estante.
        /// </summary>
        internal static string Estante {
            get {
                return ResourceManager.GetString("Estante", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Excluir.
        /// </summary>
        internal static string Excluir {
            get {
                return ResourceManager.GetString("Excluir", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Exportar.
        /// </summary>
        internal static string ExportarArmazenamento {
            get {
                return ResourceManager.GetString("ExportarArmazenamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Trâmite.
        /// </summary>
        internal static string ExportarTramite {
            get {
                return ResourceManager.GetString("ExportarTramite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Extraviado.
        /// </summary>
        internal static string Extraviado {
            get {
                return ResourceManager.GetString("Extraviado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Faturamento.
        /// </summary>
        internal static string Faturamento {
            get {
                return ResourceManager.GetString("Faturamento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fileira.
        /// </summary>
        internal static string Fileira {
            get {
                return ResourceManager.GetString("Fileira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Finalizado.
        /// </summary>
        internal static string Finalizado {
            get {
                return ResourceManager.GetString("Finalizado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Voltar.
        /// </summary>
        internal static string FixarAgrupador {
            get {
                return ResourceManager.GetString("FixarAgrupador", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Gaveta.
        /// </summary>
        internal static string Gaveta {
            get {
                return ResourceManager.GetString("Gaveta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Histórico.
        /// </summary>
        internal static string Historico {
            get {
                return ResourceManager.GetString("Historico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagem salva com sucesso!.
        /// </summary>
        internal static string ImagemSalva {
            get {
                return ResourceManager.GetString("ImagemSalva", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Imagens.
        /// </summary>
        internal static string Imagens {
            get {
                return ResourceManager.GetString("Imagens", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Info básico.
        /// </summary>
        internal static string InfoBasic {
            get {
                return ResourceManager.GetString("InfoBasic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Informar Empresa.
        /// </summary>
        internal static string InformarEmpresa {
            get {
                return ResourceManager.GetString("InformarEmpresa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Integração.
        /// </summary>
        internal static string Integracao {
            get {
                return ResourceManager.GetString("Integracao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lacre.
        /// </summary>
        internal static string Lacre {
            get {
                return ResourceManager.GetString("Lacre", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Limpar.
        /// </summary>
        internal static string Limpar {
            get {
                return ResourceManager.GetString("Limpar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Local Atual.
        /// </summary>
        internal static string LocalAtual {
            get {
                return ResourceManager.GetString("LocalAtual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Metas.
        /// </summary>
        internal static string Metas {
            get {
                return ResourceManager.GetString("Metas", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Metadados do Documento Principal.
        /// </summary>
        internal static string MetasDocPrincipal {
            get {
                return ResourceManager.GetString("MetasDocPrincipal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Microfilme.
        /// </summary>
        internal static string Microfilme {
            get {
                return ResourceManager.GetString("Microfilme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Módulo.
        /// </summary>
        internal static string Modulo {
            get {
                return ResourceManager.GetString("Modulo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Origem.
        /// </summary>
        internal static string Origem {
            get {
                return ResourceManager.GetString("Origem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Cópia.
        /// </summary>
        internal static string Original {
            get {
                return ResourceManager.GetString("Original", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pacote.
        /// </summary>
        internal static string Pacote {
            get {
                return ResourceManager.GetString("Pacote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pallet.
        /// </summary>
        internal static string Pallet {
            get {
                return ResourceManager.GetString("Pallet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pasta.
        /// </summary>
        internal static string Pasta {
            get {
                return ResourceManager.GetString("Pasta", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pendente.
        /// </summary>
        internal static string Pendente {
            get {
                return ResourceManager.GetString("Pendente", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pesquisar.
        /// </summary>
        internal static string PesquisarUnidade {
            get {
                return ResourceManager.GetString("PesquisarUnidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Posição.
        /// </summary>
        internal static string Posicao {
            get {
                return ResourceManager.GetString("Posicao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Prateleira.
        /// </summary>
        internal static string Prateleira {
            get {
                return ResourceManager.GetString("Prateleira", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Produto.
        /// </summary>
        internal static string Produto {
            get {
                return ResourceManager.GetString("Produto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Registrar Entrada.
        /// </summary>
        internal static string RegistrarEntrada {
            get {
                return ResourceManager.GetString("RegistrarEntrada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Registrar Saída.
        /// </summary>
        internal static string RegistrarSaida {
            get {
                return ResourceManager.GetString("RegistrarSaida", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Rejeitado.
        /// </summary>
        internal static string Rejeitado {
            get {
                return ResourceManager.GetString("Rejeitado", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Relação de Documento.
        /// </summary>
        internal static string RelacaoDocumento {
            get {
                return ResourceManager.GetString("RelacaoDocumento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Remoção.
        /// </summary>
        internal static string Remocao {
            get {
                return ResourceManager.GetString("Remocao", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Responsável.
        /// </summary>
        internal static string Responsavel {
            get {
                return ResourceManager.GetString("Responsavel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Salvar.
        /// </summary>
        internal static string Salvar {
            get {
                return ResourceManager.GetString("Salvar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Selecione.
        /// </summary>
        internal static string Selecione {
            get {
                return ResourceManager.GetString("Selecione", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Sinistro.
        /// </summary>
        internal static string Sinistro {
            get {
                return ResourceManager.GetString("Sinistro", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo.
        /// </summary>
        internal static string Tipo {
            get {
                return ResourceManager.GetString("Tipo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Tipo Documento.
        /// </summary>
        internal static string TipoDocumento {
            get {
                return ResourceManager.GetString("TipoDocumento", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Trâmite.
        /// </summary>
        internal static string Tramite {
            get {
                return ResourceManager.GetString("Tramite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Unidade.
        /// </summary>
        internal static string Unidade {
            get {
                return ResourceManager.GetString("Unidade", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Unidade de Origem.
        /// </summary>
        internal static string UnidadeOrigem {
            get {
                return ResourceManager.GetString("UnidadeOrigem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Visão Gráfico.
        /// </summary>
        internal static string VisaoGrafico {
            get {
                return ResourceManager.GetString("VisaoGrafico", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Visão Lista.
        /// </summary>
        internal static string VisaoLista {
            get {
                return ResourceManager.GetString("VisaoLista", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Listagem de Tipos Documentais.
        /// </summary>
        internal static string VisualizarListaTipoDoc {
            get {
                return ResourceManager.GetString("VisualizarListaTipoDoc", resourceCulture);
            }
        }
    }
}
