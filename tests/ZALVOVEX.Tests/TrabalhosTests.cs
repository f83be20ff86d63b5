using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Host;
using Xamarin.Forms;
using Xunit;
using ZALVOVEX.Model;
using ZALVOVEX.Service;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.Util.Services;
using ZALVOVEX.View;
using ZALVOVEX.ViewModel;
using Recursos = ZALVOVEX.Util.Resources.Equipamentos;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZALVOVEX.Tests
{
    /// <summary>
    /// The app's jobs, run through its own pages on the platform code of stubs/Host, against the
    /// stand-in servers that stubs/run-tests.sh starts; then the rules that the jobs rest on.
    /// </summary>
    public class TrabalhosTests
    {
        /// <summary>
        /// A single platform for all tests: each Executa call begins with Inicia, so every scenario
        /// starts from a fresh App rather than a fresh platform.
        /// </summary>
        static readonly Plataforma plataforma = new Plataforma();

        static readonly string pastaDeEmails = Path.Combine(Raiz(), "stubs", "Servers", "mail");

        static string Raiz()
        {
            // Walks up from the test binary folder until one holds ZALVOVEX.slnx; if none does,
            // Parent turns null at the drive root and the next FullName throws
            // NullReferenceException.
            var pasta = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(pasta.FullName, "ZALVOVEX.slnx")))
                pasta = pasta.Parent;
            return pasta.FullName;
        }

        /// <summary>Starts a new App, runs the commands and returns what the last one printed.</summary>
        static string Executa(params string[] comandos)
        {
            // With no commands the startup output itself is returned.
            var saida = plataforma.Inicia();
            foreach (var comando in comandos)
                saida = plataforma.Executa(comando);
            return saida;
        }

        /// <summary>
        /// Fills the Usuario and Senha fields and taps Entrar before the extra commands, so the
        /// result is what the last extra command printed, or the login outcome when there are none.
        /// </summary>
        static string Entra(string login, string senha, params string[] comandos) =>
            Executa(new[] { "type Usuario " + login, "type Senha " + senha, "tap Entrar" }.Concat(comandos).ToArray());

        /// <summary>Runs the commands and returns the mails that the SMTP stand-in saved meanwhile.</summary>
        static string[] Emails(Action acao)
        {
            Directory.CreateDirectory(pastaDeEmails);
            var antes = Directory.GetFiles(pastaDeEmails);
            acao();
            return Directory.GetFiles(pastaDeEmails).Except(antes).Select(File.ReadAllText).ToArray();
        }

        /// <summary>
        /// Offline double: IsConnected is false and the check does nothing; tests register it
        /// through DependencyService and put NetworkConnection back in finally.
        /// </summary>
        class SemRede : INetworkConnection
        {
            public bool IsConnected => false;
            public void CheckNetworkConnection() { }
        }

        [Fact]
        public void Login_UsuarioConhecidoChegaAoMenuComContratos()
        {
            Entra("ana@cliente.example", "ana123");

            Assert.IsType<PaginaMestre>(Application.Current.MainPage);
            // Menu_Tec appears only for a logged-in user; SemLogin_MenuSemContratos checks the
            // opposite case.
            Assert.Contains(Translate.Menu_Tec, plataforma.Executa("menu"));
        }

        [Fact]
        public async Task Login_SenhaErradaOuCampoVazioMostraAvisoEFicaNoLogin()
        {
            Assert.Contains(Translate.UsuarioVM_LoginIncorreto, Entra("ana@cliente.example", "errada"));
            Assert.IsType<Login>(Application.Current.MainPage);

            Assert.Contains(Translate.UsuarioVM_ValorVazio, Entra("ana@cliente.example", ""));
            Assert.IsType<Login>(Application.Current.MainPage);

            // A later attempt on the same view model keeps neither an earlier success nor offline.
            var uVM = new UsuarioViewModel();
            // Order matters: success, then a wrong password, must leave Valido false, so a success
            // isn't carried over to the next attempt.
            await uVM.ValidaCredencial("ana@cliente.example", "ana123");
            await uVM.ValidaCredencial("ana@cliente.example", "errada");
            Assert.False(uVM.Valido());
            DependencyService.Register<INetworkConnection, SemRede>();
            try
            {
                // The offline attempt's outcome isn't asserted; the point is that the following
                // online attempt clears its message.
                await uVM.ValidaCredencial("ana@cliente.example", "ana123");
            }
            finally
            {
                DependencyService.Register<INetworkConnection, NetworkConnection>();
            }
            await uVM.ValidaCredencial("ana@cliente.example", "ana123");
            Assert.True(uVM.Valido());
            // An empty msg shows no offline or error text survived from the earlier attempts.
            Assert.Equal("", uVM.msg);
        }

        [Fact]
        public void SemLogin_MenuSemContratos()
        {
            var menu = Executa("tap SemLogin", "menu");

            Assert.Contains(Translate.Menu_Contatos, menu);
            Assert.DoesNotContain(Translate.Menu_Tec, menu);
        }

        [Fact]
        public void Menu_CadaItemAbreSuaPaginaEVoltarRetornaAoLogin()
        {
            Entra("ana@cliente.example", "ana123");

            // Menu indexes 0 to 3 map to Inicio, Equipamentos, ResumoTela and Contato in that
            // order.
            Assert.StartsWith("== Inicio:", plataforma.Executa("menu 0"));
            Assert.StartsWith("== Equipamentos:", plataforma.Executa("menu 1"));
            Assert.StartsWith("== ResumoTela:", plataforma.Executa("menu 2"));
            Assert.StartsWith("== Contato:", plataforma.Executa("menu 3"));
            // Back from the master page returns to the Login page.
            Assert.StartsWith("== Login:", plataforma.Executa("back"));
        }

        [Fact]
        public void Inicio_ListaAsNoticiasEAbreOLink()
        {
            var inicio = Executa("tap SemLogin", "menu 0");

            // A row shows title, then ">", then the description on one line, with the text as the
            // feed item gives it.
            Assert.Contains("[0] Nova unidade em Curitiba | > | A unidade de Curitiba foi ampliada & agora atende todo o Sul.", inicio);
            Assert.Contains("[2] Segurança no andaime", inicio);
            // Selecting an item makes the platform print an open command with the item's link.
            Assert.Contains("open http://www.blog.example/blog/escoramento-pontes", plataforma.Executa("select 1"));
        }

        [Fact]
        public void Inicio_SemRedeVoltaParaUmaNovaPaginaMestre()
        {
            Executa("tap SemLogin");
            var mestre = Application.Current.MainPage;
            DependencyService.Register<INetworkConnection, SemRede>();
            try
            {
                plataforma.Executa("menu 0");
            }
            finally
            {
                DependencyService.Register<INetworkConnection, NetworkConnection>();
            }

            Assert.IsType<PaginaMestre>(Application.Current.MainPage);
            // NotSame proves a new PaginaMestre replaced the old one instead of the old one
            // staying.
            Assert.NotSame(mestre, Application.Current.MainPage);
        }

        [Fact]
        public void Equipamentos_CategoriaProdutoCotacaoECatalogo()
        {
            var categoria = Executa("tap SemLogin", "select 0");
            Assert.Contains($"[7] {Recursos.Sub_Balanco}", categoria);

            // Index 3 in the category list is the LumiformSH product; its page shows two images
            // whose names start with LumiformSH_.
            var produto = plataforma.Executa("select 3");
            Assert.StartsWith($"== EquipamentoTela: {Recursos.Sub_LumiformSH}", produto);
            Assert.Contains(Recursos.Des_Lumiform, produto);
            Assert.Equal(2, produto.Split('\n').Count(l => l.Contains("Image : LumiformSH_")));

            Assert.Contains("WebView Navegador: https://cotacao.example/faca-uma-cotacao/", plataforma.Executa("tap ClickHere"));

            // Three steps up leave the quote web view, the product and the category, so the list
            // shown no longer has the category's items such as Sub_Balanco.
            plataforma.Executa("up");
            plataforma.Executa("up");
            var catalogo = plataforma.Executa("up");
            Assert.DoesNotContain(Recursos.Sub_Balanco, catalogo);
            catalogo = plataforma.Executa("select 4");
            Assert.StartsWith($"== Catalogo: {Recursos.Titulo_Catalogo}", catalogo);
            Assert.Contains("https://empresa.example/catalogo/", catalogo);
        }

        [Fact]
        public void Resumo_ContratosDoUsuarioUnidadeEContatos()
        {
            var resumo = Entra("ana@cliente.example", "ana123", "menu 2");
            // The asterisks mark the selected contract; the first one, 1234-RIO, is selected on
            // entry, and its unit, RIO, gives Rio de Janeiro.
            Assert.Contains("*1234-RIO* | 2345-SAO | 3456-CWB", resumo);
            Assert.Contains("Edifício Atlântico", resumo);
            Assert.Contains("UnidadeNome: Rio de Janeiro", resumo);
            Assert.Contains("ASTECB: Beatriz Rocha", resumo);

            // Picking index 2 selects 3456-CWB, which switches the unit to Curitiba and hides the
            // ASTEC contact that contract lacks.
            resumo = plataforma.Executa("pick ContratoPicker 2");
            Assert.Contains("Shopping Araucária", resumo);
            Assert.Contains("UnidadeNome: Curitiba", resumo);
            Assert.Contains("ComercialB: João Moreira", resumo);
            Assert.DoesNotContain("ASTECB", resumo);

            // A user with no contracts gets Contrato_NaoHa and no contact buttons.
            resumo = Entra("bruno@cliente.example", "bruno123", "menu 2");
            Assert.Contains($"InformacaoContrato: {Translate.Contrato_NaoHa}", resumo);
            Assert.DoesNotContain("ASTECB", resumo);
        }

        [Fact]
        public void Resumo_PedidosDeContatoEDescargaChegamPorEmail()
        {
            Entra("ana@cliente.example", "ana123", "menu 2");

            // Answering no to the confirmation sends nothing.
            Assert.Empty(Emails(() => { plataforma.Executa("tap ProjetoB"); plataforma.Executa("answer no"); }));

            var contato = Emails(() =>
            {
                Assert.Contains(string.Format(Translate.Contrato_Contatar, "Beatriz"), plataforma.Executa("tap ASTECB"));
                plataforma.Executa("answer yes");
            });
            // Assert.Single also proves exactly one mail was sent per request.
            Assert.Contains("To: beatriz@empresa.example", Assert.Single(contato));
            Assert.Contains("From: ana@cliente.example", contato[0]);

            var descarga = Emails(() => { plataforma.Executa("tap Descarga"); plataforma.Executa("answer yes"); });
            Assert.Contains("To: rio@empresa.example", Assert.Single(descarga));

            // The service refuses the contracts' request: the unloading request sends nothing and doesn't fail.
            Entra("ana@cliente.example", "ana123");
            // Changing the stored password makes the service's Basic check fail, so the contract
            // request is refused while the user stays logged in.
            UsuarioViewModel.usuarioAtual.Senha = "errada";
            Assert.Empty(Emails(() =>
            {
                plataforma.Executa("menu 2");
                plataforma.Executa("tap Descarga");
                // The refusal must neither produce a mail nor print an error line.
                Assert.DoesNotContain("error:", plataforma.Executa("answer yes"));
            }));
        }

        [Fact]
        public void Contato_MatrizUnidadeRedesEComercial()
        {
            var contato = Executa("tap SemLogin", "menu 2");
            Assert.Contains("UnidadeEmailMTZ: E-mail: sede@empresa.example", contato);

            contato = plataforma.Executa("pick UnidadesPicker 1");
            Assert.Contains("Endereco: Rua Exemplo, 200 - Guarulhos", contato);
            Assert.Contains("Telefone: Telefone: (11) 5550-0200", contato);
            Assert.Contains("Email: E-mail: sao@empresa.example", contato);

            Assert.Contains("open https://www.instagram.com/empresaexemplo/", plataforma.Executa("tap ImgInstagram"));
            Assert.StartsWith("== ComercialTela:", plataforma.Executa("tap ComercialButton"));
        }

        [Fact]
        public void Comercial_EnviaAMensagemParaAMatrizELimpa()
        {
            Entra("ana@cliente.example", "ana123", "menu 3", "tap ComercialButton", "type Msg Quero uma cotação");
            string tela = null;

            var emails = Emails(() => tela = plataforma.Executa("tap Enviar"));
            Assert.Contains("To: sede@empresa.example", Assert.Single(emails));
            Assert.Contains("From: ana@cliente.example", emails[0]);
            // After sending, the Email entry still holds the login while the Msg editor is
            // emptied.
            Assert.Contains("Entry Email: [E-mail: ] ana@cliente.example", tela);
            // The carriage returns are removed so the check doesn't depend on the line ending the
            // platform prints.
            Assert.Contains("Editor Msg: [] \n", tela.Replace("\r", ""));

            // A second tap with the now-empty message shows UsuarioVM_ValorVazio and sends no
            // mail.
            Assert.Empty(Emails(() => Assert.Contains(Translate.UsuarioVM_ValorVazio, plataforma.Executa("tap Enviar"))));
        }

        [Fact]
        public async Task Portal_TokenEPaginaDeContratos()
        {
            UsuarioViewModel.usuarioAtual = new Usuario { Login = "ana@cliente.example", Senha = "ana123" };
            var uVM = new UsuarioViewModel();

            var pagina = await uVM.Loga(await uVM.PegaToken());

            Assert.Contains("1234-RIO | Contrato Aprovado", pagina);
            Assert.Contains("3456-CWB", pagina);

            UsuarioViewModel.usuarioAtual.Senha = "errada";
            // A refused login gives an empty token rather than an exception.
            Assert.Equal("", await uVM.PegaToken());
        }

        [Fact]
        public async Task Regra_ResumoLeNumeroTipoEUnidadeEFalhaMostraOffline()
        {
            plataforma.Inicia();
            UsuarioViewModel.usuarioAtual = new Usuario { Login = "ana@cliente.example", Senha = "ana123" };
            var rVM = new ResumoViewModel();
            // The contracts come from the service using the user set above.
            await rVM.BuscaContratos();

            var aprovado = rVM.Contrato("1234-RIO");
            // The unit is the part after the dash: "1234-RIO" gives "RIO", "2345-SAO" gives "SAO".
            Assert.Equal(("A", "RIO"), (aprovado.Tipo, aprovado.Unidade));
            var emAnalise = rVM.Contrato("2345-SAO");
            Assert.Equal(("R", "SAO"), (emAnalise.Tipo, emAnalise.Unidade));

            UsuarioViewModel.usuarioAtual.Senha = "errada";
            await rVM.BuscaContratos();
            // After a failed fetch the list holds only the Offline_Error text.
            Assert.Equal(new[] { Translate.Offline_Error }, rVM.ContratosLista());
        }

        [Fact]
        public void Regra_UnidadePorCodigoOuNomeEContatosSemMatriz()
        {
            var uVM = new UnidadeViewModel();

            // Lookup by code and by name returns the same object; an unknown key returns null.
            Assert.Same(uVM.RetornaUnidade("RIO"), uVM.RetornaUnidade("Rio de Janeiro"));
            Assert.Null(uVM.RetornaUnidade("XYZ"));
            Assert.Contains("Matriz", uVM.UnidadesNomesLista());
            Assert.DoesNotContain("Matriz", uVM.UnidadesNomesListaContatos());
            // The contacts list is the full list minus Matriz, so it is exactly one shorter.
            Assert.Equal(uVM.UnidadesNomesLista().Count - 1, uVM.UnidadesNomesListaContatos().Count);
        }

        [Fact]
        public void Regra_CabecalhoBasicEmLatin1()
        {
            UsuarioViewModel.usuarioAtual = new Usuario { Login = "ana", Senha = "1" };
            // "ana:1" encodes as YW5hOjE=, that is "ana" to YW5h and ":1" to OjE=.
            Assert.Equal("YW5hOjE=", UsuarioViewModel.Cabecalho());

            UsuarioViewModel.usuarioAtual = new Usuario { Login = "josé", Senha = "1" };
            Assert.Equal(Convert.ToBase64String(new byte[] { 0x6A, 0x6F, 0x73, 0xE9, 0x3A, 0x31 }), UsuarioViewModel.Cabecalho());
        }

        [Fact]
        public void Regra_PedidoSemContratoOuSemDestinatarioNaoEnvia()
        {
            UsuarioViewModel.usuarioAtual = new Usuario { Login = "ana@cliente.example" };
            var contrato = new Contrato { Numero = "1-RIO", EmailASTEC = "", EmailVendedor = "v@empresa.example" };

            // No contract, or a contract with an empty ASTEC address, must leave Enviar false; a
            // vendor with an address sets it true.
            Assert.False(Pedido(m => m.SolicitarContato(null, Translate.ASTEC)));
            Assert.False(Pedido(m => m.SolicitarContato(contrato, Translate.ASTEC)));
            Assert.True(Pedido(m => m.SolicitarContato(contrato, Translate.Vendedor)));
        }

        static bool Pedido(Action<MailService> pedido)
        {
            var mailService = new MailService();
            pedido(mailService);
            // Reports only the Enviar flag that the call leaves set.
            return mailService.Enviar;
        }

        [Fact]
        public async Task Regra_FeedEmTextoSimplesComImagemEFalhaDeixaListaVazia()
        {
            var iVM = new InicioViewModel();
            await iVM.Carrega("http://www.blog.example/blog/feed");
            // Index 1 is the second feed item, whose image link is read from the feed.
            Assert.Equal("http://www.blog.example/imagens/ponte.jpg", iVM.MenuItems[1].Imagem);

            iVM = new InicioViewModel();
            await iVM.Carrega("http://www.blog.example/blog/nao-existe");
            Assert.Empty(iVM.MenuItems);
        }
    }
}
