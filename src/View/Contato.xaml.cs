/*
 * Builds a contact page whose constructor shows the "MTZ" unit's details and localized labels from
 * Translate, loads unit names into a picker and wires taps on three images to open social network
 * pages in the device browser. Choosing a unit in the picker looks it up by name and shows its
 * address, phone and email. The Cotacao and Comercial handlers push new pages, while the back
 * button sends the app to the login page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZALVOVEX.ViewModel;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.Util;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Contato : ContentPage
    {
        public Contato()
        {
            InitializeComponent();

            // The MTZ unit is read once here, and its labels are not changed when the picker
            // selection changes.
            var unidadeMTZ = new UnidadeViewModel().RetornaUnidade("MTZ");
            InformacaoUnidadeMTZ.Text = Translate.ContatoMTZ;
            UnidadeNomeMTZ.Text = unidadeMTZ.Nome;
            UnidadeEnderecoMTZ.Text = unidadeMTZ.Endereco;
            UnidadeTelefoneMTZ.Text = $"{Translate.Telefone}{unidadeMTZ.Telefone}";
            UnidadeEmailMTZ.Text = $"{Translate.Email}{unidadeMTZ.Email}";

            Title = Translate.Menu_Contatos.ToUpper();
            SelecionarUnidade.Text = Translate.Contato_Selecionar;
            FacaCotacao.Text = Translate.Contato_FacaCotacao;
            ClickHere.Text = Translate.Cotacao_ClickHere.ToUpper();
            Redes.Text = Translate.Contato_Redes;

            // uVM is set by a field initializer, which runs before this constructor body even
            // though it is declared further down.
            UnidadesPicker.ItemsSource = uVM.UnidadesNomesListaContatos();
            UnidadesPicker.SelectedIndex = 0;

            var tapGestureRecognizerLinkedin = new TapGestureRecognizer();
            tapGestureRecognizerLinkedin.Tapped += (s, e) => {
                Linkedin();
            };
            ImgLinkedin.GestureRecognizers.Add(tapGestureRecognizerLinkedin);

            var tapGestureRecognizerInstagram = new TapGestureRecognizer();
            tapGestureRecognizerInstagram.Tapped += (s, e) => {
                Instagram();
            };
            ImgInstagram.GestureRecognizers.Add(tapGestureRecognizerInstagram);

            var tapGestureRecognizerFacebook = new TapGestureRecognizer();
            tapGestureRecognizerFacebook.Tapped += (s, e) => {
                Facebook();
            };
            ImgFacebook.GestureRecognizers.Add(tapGestureRecognizerFacebook);

            ComercialButton.Text = Translate.Comercial_Contatar.ToUpper();
        }

        void Cotacao(object sender, EventArgs e)
        {
            Navigation.PushAsync(new BaseWeb("https://empresa.example/faca-uma-cotacao/"));
        }

        UnidadeViewModel uVM = new UnidadeViewModel();

        void UnidadesPickerIndexChanged(object sender, EventArgs e)
        {
            // The selected name is the lookup key, so the names from UnidadesNomesListaContatos
            // must be ones RetornaUnidade accepts.
            var unidade = new UnidadeViewModel().RetornaUnidade(UnidadesPicker.SelectedItem.ToString());

            // Sizes the picker by name length: a 12-character name gives a requested width of 132.
            UnidadesPicker.WidthRequest = unidade.Nome.Length * 11;
            Endereco.Text = unidade.Endereco;
            Telefone.Text = $"{Translate.Telefone}{unidade.Telefone}";
            Email.Text = $"{Translate.Email}{unidade.Email}";
        }

        void Facebook()
        {
            Device.OpenUri(new Uri("https://www.facebook.com/empresaexemplo"));
        }

        void Linkedin()
        {
            Device.OpenUri(new Uri("https://www.linkedin.com/company/empresa-exemplo"));
        }

        void Instagram()
        {
            Device.OpenUri(new Uri("https://www.instagram.com/empresaexemplo/"));
        }

        void Comercial(object sender, EventArgs e)
        {
            Navigation.PushAsync(new ComercialTela());
        }

        protected override bool OnBackButtonPressed()
        {
            // Replacing MainPage drops the current navigation stack, and returning true stops the
            // default back action.
            Application.Current.MainPage = new Login();
            return true;
        }
    }
}
