namespace WelvoZo.Corporativo.Module.Protocolo {
    using System.Resources;
    
    /// Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        /// Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WelvoZo.Corporativo.Module.Protocolo.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// Substitui a propriedade CurrentUICulture do thread atual para todas as
        /// pesquisas de recursos que usam essa classe de recurso fortemente tipado.
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Tem certeza que deseja excluir o tipo selecionado?.
        internal static string ALERTA_001 {
            get {
                return ResourceManager.GetString("ALERTA_001", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Tem certeza que deseja excluir o anexo selecionado?.
        internal static string ALERTA_002 {
            get {
                return ResourceManager.GetString("ALERTA_002", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Tem certeza que deseja desanexar o setor selecionado?.
        internal static string ALERTA_003 {
            get {
                return ResourceManager.GetString("ALERTA_003", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o setor.
        internal static string ALERTA_004 {
            get {
                return ResourceManager.GetString("ALERTA_004", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Este setor já está na lista.
        internal static string ALERTA_005 {
            get {
                return ResourceManager.GetString("ALERTA_005", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o documento.
        internal static string ALERTA_006 {
            get {
                return ResourceManager.GetString("ALERTA_006", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o assunto.
        internal static string ALERTA_007 {
            get {
                return ResourceManager.GetString("ALERTA_007", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o tipo de documento.
        internal static string ALERTA_008 {
            get {
                return ResourceManager.GetString("ALERTA_008", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o remetente.
        internal static string ALERTA_009 {
            get {
                return ResourceManager.GetString("ALERTA_009", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe a prioridade do documento.
        internal static string ALERTA_010 {
            get {
                return ResourceManager.GetString("ALERTA_010", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o órgão.
        internal static string ALERTA_011 {
            get {
                return ResourceManager.GetString("ALERTA_011", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o assunto.
        internal static string ALERTA_012 {
            get {
                return ResourceManager.GetString("ALERTA_012", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o nome do assunto!.
        internal static string ALERTA_013 {
            get {
                return ResourceManager.GetString("ALERTA_013", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Tem certeza que deseja tramitar este documento?.
        internal static string ALERTA_014 {
            get {
                return ResourceManager.GetString("ALERTA_014", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Já existe um documento com este número..
        internal static string ERRO_001 {
            get {
                return ResourceManager.GetString("ERRO_001", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Houve um erro ao tentar salvar o documento..
        internal static string ERRO_002 {
            get {
                return ResourceManager.GetString("ERRO_002", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe o tipo de assunto!.
        internal static string ERRO_003 {
            get {
                return ResourceManager.GetString("ERRO_003", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Informe a classificação!.
        internal static string ERRO_004 {
            get {
                return ResourceManager.GetString("ERRO_004", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Campo Obrigatório.
        internal static string ERRO_005 {
            get {
                return ResourceManager.GetString("ERRO_005", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Documento necessita que um setor seja selecionado como domínio..
        internal static string ERRO_006 {
            get {
                return ResourceManager.GetString("ERRO_006", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Documento necessita que ao menos um setor subordinado seja selecionado..
        internal static string ERRO_007 {
            get {
                return ResourceManager.GetString("ERRO_007", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a O usuário de destino não é válido. Este usuário não pertence a este setor..
        internal static string ERRO_008 {
            get {
                return ResourceManager.GetString("ERRO_008", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a O setor de destino não é válido. .
        internal static string ERRO_009 {
            get {
                return ResourceManager.GetString("ERRO_009", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possivel imprimir o documento..
        internal static string ERRO_010 {
            get {
                return ResourceManager.GetString("ERRO_010", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Não foi possivel imprimir o documento.
        ///A conexão foi fechada..
        internal static string ERRO_011 {
            get {
                return ResourceManager.GetString("ERRO_011", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Não existe impressora disponivel, ou as mesmas estão offline..
        internal static string ERRO_012 {
            get {
                return ResourceManager.GetString("ERRO_012", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Ocorreu um erro ao tentar salvar o código de barras..
        internal static string ERRO_013 {
            get {
                return ResourceManager.GetString("ERRO_013", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Click Aqui.
        internal static string ERRO_014 {
            get {
                return ResourceManager.GetString("ERRO_014", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao tentar incluir Anexo!.
        internal static string ERRO_015 {
            get {
                return ResourceManager.GetString("ERRO_015", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Problemas ao gravar alterações do Tipo das Folhas..
        internal static string ERRO_016 {
            get {
                return ResourceManager.GetString("ERRO_016", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao tentar Excluir Anexo.
        /// Tente Novamente..
        internal static string ERRO_017 {
            get {
                return ResourceManager.GetString("ERRO_017", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao tentar tramitar o documento. Tente novamente!.
        internal static string ERRO_018 {
            get {
                return ResourceManager.GetString("ERRO_018", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a O campo Quantidade de Folhas aceita apenas valores inteiros..
        internal static string ERRO_019 {
            get {
                return ResourceManager.GetString("ERRO_019", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a O campo Quantidade de Folhas permite apenas o tamanho máximo de 4 caracteres incluíndo pontuação!.
        internal static string ERRO_020 {
            get {
                return ResourceManager.GetString("ERRO_020", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Problemas ao tentar filtrar documentos!.
        internal static string ERRO_021 {
            get {
                return ResourceManager.GetString("ERRO_021", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Falha ao gerar o PDF..
        internal static string ERRO_022 {
            get {
                return ResourceManager.GetString("ERRO_022", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao pesquisar assuntos!.
        internal static string ERRO_023 {
            get {
                return ResourceManager.GetString("ERRO_023", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Erro ao tentar retirar protocolo do documento.
        /// Tente Novamente!.
        internal static string ERRO_024 {
            get {
                return ResourceManager.GetString("ERRO_024", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Não existem documentos em sua caixa de entrada!.
        internal static string INFO_001 {
            get {
                return ResourceManager.GetString("INFO_001", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Insira ao menos um destino de Nível Superior.
        internal static string INFO_002 {
            get {
                return ResourceManager.GetString("INFO_002", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Alterações não salvas serão perdidas.
        ///Deseja Realmente Fechar?.
        internal static string PERGUNTA_001 {
            get {
                return ResourceManager.GetString("PERGUNTA_001", resourceCulture);
            }
        }
        
        /// Pesquisa uma cadeia de caracteres localizada semelhante a Operação realizada com Sucesso!.
        internal static string SUCESSO_001 {
            get {
                return ResourceManager.GetString("SUCESSO_001", resourceCulture);
            }
        }
    }
}
