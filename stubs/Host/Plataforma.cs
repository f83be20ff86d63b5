// Stand-in for the phone platform: what Forms.Init and the renderers would do, as far as the
// app's pages need it, and the typed commands that play the user's part.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    public class Plataforma : IPlatformServices
    {
        readonly Contexto contexto = new Contexto();
        readonly Relogio relogio;
        readonly StringBuilder saida = new StringBuilder();
        Thread principal;
        AlertArguments alertaAberto;

        public Plataforma()
        {
            Device.PlatformServices = this;
            relogio = new Relogio();
            Ticker.SetDefault(relogio);
            DependencyService.Register<ISystemResourcesProvider, RecursosDoSistema>();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, Alerta);
        }

        /// <summary>Starts a new App and returns its first screen.</summary>
        public string Inicia() => Roda(() => new ZALVOVEX.App());

        /// <summary>Runs one typed command until the app is idle and returns what it printed and the screen.</summary>
        public string Executa(string comando) => Roda(() => Comando(comando.Trim().Split(' ', 3)));

        string Roda(Action acao)
        {
            var anterior = SynchronizationContext.Current;
            principal = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(contexto);
            try
            {
                Protegido(acao);
                AteOcioso();
                Protegido(Tela);
                var texto = saida.ToString();
                saida.Clear();
                return texto;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(anterior);
            }
        }

        void Protegido(Action acao)
        {
            try { acao(); }
            catch (Exception e) { saida.AppendLine("error: " + e.GetBaseException().Message); }
            Habilita(Application.Current?.MainPage);
        }

        // Pumps the main thread until no posted work, animation or async void method is left,
        // or an alert waits for its answer.
        void AteOcioso()
        {
            while (true)
            {
                if (contexto.Fila.TryTake(out var item))
                    Protegido(() => item.Item1(item.Item2));
                else if (relogio.Ativo)
                    Protegido(relogio.Passo);
                else if (contexto.Pendentes == 0 || alertaAberto != null)
                    return;
                else if (contexto.Fila.TryTake(out item, 30000))
                    Protegido(() => item.Item1(item.Item2));
                else
                    return;
            }
        }

        // A page shows its alerts only once the platform has taken it.
        static void Habilita(Page pagina)
        {
            if (pagina == null)
                return;
            pagina.IsPlatformEnabled = true;
            foreach (var filha in ((IElementController)pagina).LogicalChildren.OfType<Page>())
                Habilita(filha);
            foreach (var modal in pagina.Navigation.ModalStack)
                Habilita(modal);
        }

        void Alerta(Page pagina, AlertArguments alerta)
        {
            saida.AppendLine($"alert: {alerta.Title} | {alerta.Message} [{string.Join("/", new[] { alerta.Accept, alerta.Cancel }.Where(b => b != null))}]");
            // An alert without an Accept button is answered false at once, and one with it waits
            // for the answer command, whereas a device shows a dialog and waits for a tap in both
            // cases.
            if (alerta.Accept == null)
                alerta.SetResult(false);
            else
                alertaAberto = alerta;
        }

        void Comando(string[] c)
        {
            var pagina = Mostrada();
            switch (c[0])
            {
                case "tap":
                    var vista = pagina.FindByName<Xamarin.Forms.View>(c[1]);
                    if (vista is Button botao)
                        ((IButtonController)botao).SendClicked();
                    else
                        vista.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(vista);
                    break;
                case "type":
                    pagina.FindByName<InputView>(c[1]).Text = c.Length > 2 ? c[2] : "";
                    break;
                case "pick":
                    pagina.FindByName<Picker>(c[1]).SelectedIndex = int.Parse(c[2]);
                    break;
                case "select":
                    Seleciona(Descendentes(pagina).OfType<ListView>().First(Visivel), int.Parse(c[1]));
                    break;
                case "menu":
                    var mestre = (MasterDetailPage)Application.Current.MainPage;
                    mestre.IsPresented = true;
                    if (c.Length > 1)
                        Seleciona(Descendentes(mestre.Master).OfType<ListView>().First(), int.Parse(c[1]));
                    break;
                case "up":
                    pagina.Navigation.PopAsync();
                    break;
                case "back":
                    Application.Current.MainPage.SendBackButtonPressed();
                    break;
                case "answer":
                    var alerta = alertaAberto;
                    alertaAberto = null;
                    alerta.SetResult(c[1] == "yes");
                    break;
                default:
                    saida.AppendLine("commands: tap NAME, type NAME TEXT, pick NAME N, select N, menu [N], up, back, answer yes|no, quit");
                    break;
            }
        }

        static void Seleciona(ListView lista, int n) => lista.SelectedItem = lista.ItemsSource.Cast<object>().ElementAt(n);

        static Page Mostrada()
        {
            var pagina = Application.Current.MainPage;
            while (true)
            {
                if (pagina is MasterDetailPage mestre)
                    pagina = mestre.IsPresented ? mestre.Master : mestre.Detail;
                else if (pagina is NavigationPage navegacao)
                    pagina = navegacao.CurrentPage;
                else
                    return pagina;
            }
        }

        static IEnumerable<Element> Descendentes(Element elemento) =>
            ((IElementController)elemento).LogicalChildren.SelectMany(f => new[] { f }.Concat(Descendentes(f)));

        static bool Visivel(Element e) => !(e is VisualElement v) || v.IsVisible;

        void Tela()
        {
            var pagina = Mostrada();
            if (pagina == null)
                return;
            // The x:Name of each element is the name of the page's field that holds it.
            var nomes = pagina.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => typeof(Element).IsAssignableFrom(f.FieldType) && f.GetValue(pagina) != null)
                .GroupBy(f => f.GetValue(pagina)).ToDictionary(g => g.Key, g => g.First().Name);
            saida.AppendLine($"== {pagina.GetType().Name}: {pagina.Title}");
            Escreve(pagina, nomes, "  ");
            if (alertaAberto != null)
                saida.AppendLine("(answer yes|no)");
        }

        void Escreve(Element elemento, Dictionary<object, string> nomes, string recuo)
        {
            foreach (var e in ((IElementController)elemento).LogicalChildren.Where(Visivel))
            {
                nomes.TryGetValue(e, out var nome);
                var linha = Descreve(e, recuo);
                if (linha != null)
                    saida.AppendLine($"{recuo}{e.GetType().Name} {nome}: {linha}");
                if (!(e is ListView))
                    Escreve(e, nomes, recuo);
            }
        }

        static string Descreve(Element e, string recuo)
        {
            switch (e)
            {
                case Label l: return l.Text;
                case Entry en: return $"[{en.Placeholder}] {en.Text}";
                case Editor ed: return $"[{ed.Placeholder}] {ed.Text}";
                case Button b: return b.Text;
                case Picker p: return string.Join(" | ", p.Items.Select((t, i) => i == p.SelectedIndex ? $"*{t}*" : t));
                case Image i: return Fonte(i.Source);
                case WebView w: return (w.Source as UrlWebViewSource)?.Url;
                case ProgressBar b: return b.Progress.ToString(System.Globalization.CultureInfo.InvariantCulture);
                case ListView lista:
                    var linhas = (lista.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>()).Select((item, n) =>
                    {
                        var celula = (Cell)lista.ItemTemplate.CreateContent();
                        celula.BindingContext = item;
                        var textos = new[] { celula }.Concat(Descendentes(celula)).OfType<Label>().Select(t => t.Text);
                        return $"\n{recuo}  [{n}] {string.Join(" | ", textos)}";
                    });
                    return string.Concat(linhas);
                default: return null;
            }
        }

        static string Fonte(ImageSource fonte) => fonte is FileImageSource f ? f.File : (fonte as UriImageSource)?.Uri?.ToString();

        // IPlatformServices: what the app's pages call; the rest is not needed here.
        public bool IsInvokeRequired => Thread.CurrentThread != principal;
        public void BeginInvokeOnMainThread(Action action) => contexto.Post(_ => action(), null);
        public Ticker CreateTicker() => relogio;
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        /// <summary>
        /// Gives "Host" where a device gives its own platform name such as "iOS" or "Android", so
        /// code comparing Device.RuntimePlatform with those names matches neither.
        /// </summary>
        public string RuntimePlatform => "Host";
        /// <summary>
        /// Always Light here, unlike a device, which reports the user's system theme.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        /// <summary>
        /// Only prints the URI; a device opens it in the browser or a matching app.
        /// </summary>
        public void OpenUriAction(Uri uri) => saida.AppendLine("open " + uri);
        /// <summary>
        /// Every NamedSize gives 14 here, where a device returns a size that depends on the
        /// NamedSize and the element type.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public string GetHash(string input) => throw new NotImplementedException();
        public string GetMD5Hash(string input) => throw new NotImplementedException();
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
        public IIsolatedStorageFile GetUserStoreForApplication() => new Armazenamento();
        /// <summary>
        /// Throws here, where Device.StartTimer on a device runs callback after each interval until
        /// it returns false.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
        public void QuitApplication() => throw new NotImplementedException();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotImplementedException();

        /// <summary>The main thread's queue; counts the async void methods still running.</summary>
        class Contexto : SynchronizationContext
        {
            public readonly BlockingCollection<Tuple<SendOrPostCallback, object>> Fila = new BlockingCollection<Tuple<SendOrPostCallback, object>>();
            public int Pendentes;
            public override void Post(SendOrPostCallback d, object state) => Fila.Add(Tuple.Create(d, state));
            public override void OperationStarted() => Interlocked.Increment(ref Pendentes);
            public override void OperationCompleted() => Interlocked.Decrement(ref Pendentes);
        }

        /// <summary>Animation ticks on stepped time: each step is 16 ms, with no waiting.</summary>
        class Relogio : Ticker
        {
            public bool Ativo;
            protected override void EnableTimer() => Ativo = true;
            protected override void DisableTimer() => Ativo = false;
            public void Passo() => SendSignals(16);
        }

        /// <summary>The image cache's folder, which UriImageSource makes sure of; no image is loaded here.</summary>
        class Armazenamento : IIsolatedStorageFile
        {
            readonly string raiz = Path.Combine(Path.GetTempPath(), "zalvovex-host");
            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(raiz, path)));
            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(raiz, path)));
            public Task<bool> GetFileExistsAsync(string path) => throw new NotImplementedException();
            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => throw new NotImplementedException();
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => throw new NotImplementedException();
            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => throw new NotImplementedException();
        }

        class RecursosDoSistema : ISystemResourcesProvider
        {
            /// <summary>
            /// Gives an empty dictionary, so system style keys such as those of Device.Styles find
            /// nothing here, unlike a device, whose provider fills them.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
