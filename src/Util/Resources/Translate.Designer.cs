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
    public class Translate {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Translate() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZALVOVEX.Util.Resources.Translate", typeof(Translate).GetTypeInfo().Assembly);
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
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ASTEC {
            get {
                return ResourceManager.GetString("ASTEC", resourceCulture);
            }
        }
        
        public static string Com_Titulo {
            get {
                return ResourceManager.GetString("Com_Titulo", resourceCulture);
            }
        }
        
        public static string Comercial_Contatar {
            get {
                return ResourceManager.GetString("Comercial_Contatar", resourceCulture);
            }
        }
        
        public static string Contato_FacaCotacao {
            get {
                return ResourceManager.GetString("Contato_FacaCotacao", resourceCulture);
            }
        }
        
        public static string Contato_Redes {
            get {
                return ResourceManager.GetString("Contato_Redes", resourceCulture);
            }
        }
        
        public static string Contato_Selecionar {
            get {
                return ResourceManager.GetString("Contato_Selecionar", resourceCulture);
            }
        }
        
        public static string ContatoMTZ {
            get {
                return ResourceManager.GetString("ContatoMTZ", resourceCulture);
            }
        }
        
        public static string Contrato_Contatar {
            get {
                return ResourceManager.GetString("Contrato_Contatar", resourceCulture);
            }
        }
        
        public static string Contrato_Descarga {
            get {
                return ResourceManager.GetString("Contrato_Descarga", resourceCulture);
            }
        }
        
        public static string Contrato_NaoHa {
            get {
                return ResourceManager.GetString("Contrato_NaoHa", resourceCulture);
            }
        }
        
        public static string Contrato_Selecao {
            get {
                return ResourceManager.GetString("Contrato_Selecao", resourceCulture);
            }
        }
        
        public static string Cotacao_ClickHere {
            get {
                return ResourceManager.GetString("Cotacao_ClickHere", resourceCulture);
            }
        }
        
        public static string Descarga_Aceitacao {
            get {
                return ResourceManager.GetString("Descarga_Aceitacao", resourceCulture);
            }
        }
        
        public static string Descarga_Solicitar {
            get {
                return ResourceManager.GetString("Descarga_Solicitar", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string Email_Concluido {
            get {
                return ResourceManager.GetString("Email_Concluido", resourceCulture);
            }
        }
        
        public static string Enviar_Email {
            get {
                return ResourceManager.GetString("Enviar_Email", resourceCulture);
            }
        }
        
        public static string InfTec_InfCont {
            get {
                return ResourceManager.GetString("InfTec_InfCont", resourceCulture);
            }
        }
        
        public static string InfTec_InfUnit {
            get {
                return ResourceManager.GetString("InfTec_InfUnit", resourceCulture);
            }
        }
        
        public static string InfTec_ParaContato {
            get {
                return ResourceManager.GetString("InfTec_ParaContato", resourceCulture);
            }
        }
        
        public static string Inicio_Aviso {
            get {
                return ResourceManager.GetString("Inicio_Aviso", resourceCulture);
            }
        }
        
        public static string Inicio_Titulo {
            get {
                return ResourceManager.GetString("Inicio_Titulo", resourceCulture);
            }
        }
        
        public static string Login_Entrar {
            get {
                return ResourceManager.GetString("Login_Entrar", resourceCulture);
            }
        }
        
        public static string Login_SemLogin {
            get {
                return ResourceManager.GetString("Login_SemLogin", resourceCulture);
            }
        }
        
        public static string Menu_Contatos {
            get {
                return ResourceManager.GetString("Menu_Contatos", resourceCulture);
            }
        }
        
        public static string Menu_Equipamentos {
            get {
                return ResourceManager.GetString("Menu_Equipamentos", resourceCulture);
            }
        }
        
        public static string Menu_Tec {
            get {
                return ResourceManager.GetString("Menu_Tec", resourceCulture);
            }
        }
        
        public static string Nao {
            get {
                return ResourceManager.GetString("Nao", resourceCulture);
            }
        }
        
        public static string Obrigado {
            get {
                return ResourceManager.GetString("Obrigado", resourceCulture);
            }
        }
        
        public static string Offline_Error {
            get {
                return ResourceManager.GetString("Offline_Error", resourceCulture);
            }
        }
        
        public static string Projetista {
            get {
                return ResourceManager.GetString("Projetista", resourceCulture);
            }
        }
        
        public static string Resumo_Aguarde {
            get {
                return ResourceManager.GetString("Resumo_Aguarde", resourceCulture);
            }
        }
        
        public static string Resumo_SoiciteDes {
            get {
                return ResourceManager.GetString("Resumo_SoiciteDes", resourceCulture);
            }
        }
        
        public static string Senha {
            get {
                return ResourceManager.GetString("Senha", resourceCulture);
            }
        }
        
        public static string Sim {
            get {
                return ResourceManager.GetString("Sim", resourceCulture);
            }
        }
        
        public static string Suporte_Email {
            get {
                return ResourceManager.GetString("Suporte_Email", resourceCulture);
            }
        }
        
        public static string Suporte_Msg {
            get {
                return ResourceManager.GetString("Suporte_Msg", resourceCulture);
            }
        }
        
        public static string Telefone {
            get {
                return ResourceManager.GetString("Telefone", resourceCulture);
            }
        }
        
        public static string UsuarioVM_LoginIncorreto {
            get {
                return ResourceManager.GetString("UsuarioVM_LoginIncorreto", resourceCulture);
            }
        }
        
        public static string UsuarioVM_ValorVazio {
            get {
                return ResourceManager.GetString("UsuarioVM_ValorVazio", resourceCulture);
            }
        }
        
        public static string Vendedor {
            get {
                return ResourceManager.GetString("Vendedor", resourceCulture);
            }
        }
    }
}
