namespace WelvoZo.Controles.WPF {
    /// <summary>
    ///   Mensagens da janela de Login (ResourcesControles.resx).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesControles {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ResourcesControles() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("WelvoZo.Controles.WPF.ResourcesControles", typeof(ResourcesControles).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ERRO_001 {
            get {
                return ResourceManager.GetString("ERRO_001", resourceCulture);
            }
        }

        internal static string ERRO_004 {
            get {
                return ResourceManager.GetString("ERRO_004", resourceCulture);
            }
        }

        internal static string ERRO_005 {
            get {
                return ResourceManager.GetString("ERRO_005", resourceCulture);
            }
        }

        internal static string SUCESSO_002 {
            get {
                return ResourceManager.GetString("SUCESSO_002", resourceCulture);
            }
        }

        internal static string SUCESSO_003 {
            get {
                return ResourceManager.GetString("SUCESSO_003", resourceCulture);
            }
        }

        internal static string VALIDACAO_001 {
            get {
                return ResourceManager.GetString("VALIDACAO_001", resourceCulture);
            }
        }

        internal static string VALIDACAO_002 {
            get {
                return ResourceManager.GetString("VALIDACAO_002", resourceCulture);
            }
        }

        internal static string VALIDACAO_003 {
            get {
                return ResourceManager.GetString("VALIDACAO_003", resourceCulture);
            }
        }

        internal static string VALIDACAO_004 {
            get {
                return ResourceManager.GetString("VALIDACAO_004", resourceCulture);
            }
        }

        internal static string VALIDACAO_005 {
            get {
                return ResourceManager.GetString("VALIDACAO_005", resourceCulture);
            }
        }

        internal static string VALIDACAO_006 {
            get {
                return ResourceManager.GetString("VALIDACAO_006", resourceCulture);
            }
        }
    }
}
