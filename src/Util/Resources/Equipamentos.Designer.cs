namespace ZALVOVEX.Util.Resources {
    using System.Reflection;
    
    
    /// <summary>
    ///   Uma classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Equipamentos {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Equipamentos() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALVOVEX.Util.Resources.Equipamentos", typeof(Equipamentos).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipado.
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
        
        internal static string Des_Balanco {
            get {
                return ResourceManager.GetString("Des_Balanco", resourceCulture);
            }
        }
        
        internal static string Des_Cimbramento {
            get {
                return ResourceManager.GetString("Des_Cimbramento", resourceCulture);
            }
        }
        
        internal static string Des_ConcreformSH {
            get {
                return ResourceManager.GetString("Des_ConcreformSH", resourceCulture);
            }
        }
        
        internal static string Des_Cubetas {
            get {
                return ResourceManager.GetString("Des_Cubetas", resourceCulture);
            }
        }
        
        internal static string Des_Escadas {
            get {
                return ResourceManager.GetString("Des_Escadas", resourceCulture);
            }
        }
        
        internal static string Des_Escoras {
            get {
                return ResourceManager.GetString("Des_Escoras", resourceCulture);
            }
        }
        
        internal static string Des_Fachadeiro {
            get {
                return ResourceManager.GetString("Des_Fachadeiro", resourceCulture);
            }
        }
        
        internal static string Des_Fachadeiro105 {
            get {
                return ResourceManager.GetString("Des_Fachadeiro105", resourceCulture);
            }
        }
        
        internal static string Des_FormCircular {
            get {
                return ResourceManager.GetString("Des_FormCircular", resourceCulture);
            }
        }
        
        internal static string Des_FormDeslizante {
            get {
                return ResourceManager.GetString("Des_FormDeslizante", resourceCulture);
            }
        }
        
        internal static string Des_Ltt {
            get {
                return ResourceManager.GetString("Des_Ltt", resourceCulture);
            }
        }
        
        internal static string Des_Lumiform {
            get {
                return ResourceManager.GetString("Des_Lumiform", resourceCulture);
            }
        }
        
        internal static string Des_Lumisystem {
            get {
                return ResourceManager.GetString("Des_Lumisystem", resourceCulture);
            }
        }
        
        internal static string Des_MesaDeslizante {
            get {
                return ResourceManager.GetString("Des_MesaDeslizante", resourceCulture);
            }
        }
        
        internal static string Des_MisulaSH {
            get {
                return ResourceManager.GetString("Des_MisulaSH", resourceCulture);
            }
        }
        
        internal static string Des_Modex {
            get {
                return ResourceManager.GetString("Des_Modex", resourceCulture);
            }
        }
        
        internal static string Des_ModexSH {
            get {
                return ResourceManager.GetString("Des_ModexSH", resourceCulture);
            }
        }
        
        internal static string Des_MultiformSH {
            get {
                return ResourceManager.GetString("Des_MultiformSH", resourceCulture);
            }
        }
        
        internal static string Des_NJSH {
            get {
                return ResourceManager.GetString("Des_NJSH", resourceCulture);
            }
        }
        
        internal static string Des_Tekko {
            get {
                return ResourceManager.GetString("Des_Tekko", resourceCulture);
            }
        }
        
        internal static string Des_TopecSH {
            get {
                return ResourceManager.GetString("Des_TopecSH", resourceCulture);
            }
        }
        
        internal static string Des_TrelicaLancadeira {
            get {
                return ResourceManager.GetString("Des_TrelicaLancadeira", resourceCulture);
            }
        }
        
        internal static string Des_Trelicas {
            get {
                return ResourceManager.GetString("Des_Trelicas", resourceCulture);
            }
        }
        
        internal static string Des_Tubo {
            get {
                return ResourceManager.GetString("Des_Tubo", resourceCulture);
            }
        }
        
        internal static string Des_Unideck {
            get {
                return ResourceManager.GetString("Des_Unideck", resourceCulture);
            }
        }
        
        internal static string Sub_Balanco {
            get {
                return ResourceManager.GetString("Sub_Balanco", resourceCulture);
            }
        }
        
        internal static string Sub_Cimbramento {
            get {
                return ResourceManager.GetString("Sub_Cimbramento", resourceCulture);
            }
        }
        
        internal static string Sub_ConcreformSH {
            get {
                return ResourceManager.GetString("Sub_ConcreformSH", resourceCulture);
            }
        }
        
        internal static string Sub_Cubetas {
            get {
                return ResourceManager.GetString("Sub_Cubetas", resourceCulture);
            }
        }
        
        internal static string Sub_Escadas {
            get {
                return ResourceManager.GetString("Sub_Escadas", resourceCulture);
            }
        }
        
        internal static string Sub_Escoras {
            get {
                return ResourceManager.GetString("Sub_Escoras", resourceCulture);
            }
        }
        
        internal static string Sub_Fachadeiro {
            get {
                return ResourceManager.GetString("Sub_Fachadeiro", resourceCulture);
            }
        }
        
        internal static string Sub_Fachadeiro105 {
            get {
                return ResourceManager.GetString("Sub_Fachadeiro105", resourceCulture);
            }
        }
        
        internal static string Sub_FormCircular {
            get {
                return ResourceManager.GetString("Sub_FormCircular", resourceCulture);
            }
        }
        
        internal static string Sub_FormDeslizante {
            get {
                return ResourceManager.GetString("Sub_FormDeslizante", resourceCulture);
            }
        }
        
        internal static string Sub_Ltt {
            get {
                return ResourceManager.GetString("Sub_Ltt", resourceCulture);
            }
        }
        
        internal static string Sub_LumiformSH {
            get {
                return ResourceManager.GetString("Sub_LumiformSH", resourceCulture);
            }
        }
        
        internal static string Sub_Lumisystem {
            get {
                return ResourceManager.GetString("Sub_Lumisystem", resourceCulture);
            }
        }
        
        internal static string Sub_MesaDeslizante {
            get {
                return ResourceManager.GetString("Sub_MesaDeslizante", resourceCulture);
            }
        }
        
        internal static string Sub_MisulaSH {
            get {
                return ResourceManager.GetString("Sub_MisulaSH", resourceCulture);
            }
        }
        
        internal static string Sub_Modex {
            get {
                return ResourceManager.GetString("Sub_Modex", resourceCulture);
            }
        }
        
        internal static string Sub_ModexSH {
            get {
                return ResourceManager.GetString("Sub_ModexSH", resourceCulture);
            }
        }
        
        internal static string Sub_MultiformSH {
            get {
                return ResourceManager.GetString("Sub_MultiformSH", resourceCulture);
            }
        }
        
        internal static string Sub_NJSH {
            get {
                return ResourceManager.GetString("Sub_NJSH", resourceCulture);
            }
        }
        
        internal static string Sub_TekkoSH {
            get {
                return ResourceManager.GetString("Sub_TekkoSH", resourceCulture);
            }
        }
        
        internal static string Sub_TopecSH {
            get {
                return ResourceManager.GetString("Sub_TopecSH", resourceCulture);
            }
        }
        
        internal static string Sub_TrelicaLancadeira {
            get {
                return ResourceManager.GetString("Sub_TrelicaLancadeira", resourceCulture);
            }
        }
        
        internal static string Sub_Trelicas {
            get {
                return ResourceManager.GetString("Sub_Trelicas", resourceCulture);
            }
        }
        
        internal static string Sub_Tubo {
            get {
                return ResourceManager.GetString("Sub_Tubo", resourceCulture);
            }
        }
        
        internal static string Sub_Unideck {
            get {
                return ResourceManager.GetString("Sub_Unideck", resourceCulture);
            }
        }
        
        internal static string Titulo_Acesso {
            get {
                return ResourceManager.GetString("Titulo_Acesso", resourceCulture);
            }
        }
        
        internal static string Titulo_Catalogo {
            get {
                return ResourceManager.GetString("Titulo_Catalogo", resourceCulture);
            }
        }
        
        internal static string Titulo_Concreto {
            get {
                return ResourceManager.GetString("Titulo_Concreto", resourceCulture);
            }
        }
        
        internal static string Titulo_Escoramento {
            get {
                return ResourceManager.GetString("Titulo_Escoramento", resourceCulture);
            }
        }
        
        internal static string Titulo_Laje {
            get {
                return ResourceManager.GetString("Titulo_Laje", resourceCulture);
            }
        }
    }
}
