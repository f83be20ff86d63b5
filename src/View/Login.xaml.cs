/*
 * Sign-in page: labels come from Translate, and EntrarClick validates the typed e-mail and
 * password through UsuarioViewModel, then either replaces MainPage with PaginaMestre or shows the
 * view model's message in an alert.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.ViewModel;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : ContentPage
    {
        public Login()
        {
            InitializeComponent();
            Usuario.Placeholder = Translate.Email;
            Senha.Placeholder = Translate.Senha;
            Entrar.Text = Translate.Login_Entrar.ToUpper();
            SemLogin.Text = Translate.Login_SemLogin.ToUpper();
        }

        async void EntrarClick(object sender, EventArgs e)
        {
            var uVM = new UsuarioViewModel();
            // Awaited so that Valido reads the outcome of this check.
            await uVM.ValidaCredencial(Usuario.Text, Senha.Text);

            if (uVM.Valido())
                Application.Current.MainPage = new PaginaMestre();
            else
                await DisplayAlert(null, uVM.msg, "OK");
        }

        /// <summary>
        /// Enters with no signed-in user, so the menu leaves out the contracts.
        /// </summary>
        void SemLoginClick(object sender, EventArgs e)
        {
            // usuarioAtual is static, so without this a user from an earlier sign-in would stay
            // and PaginaMestre would still show the contracts.
            UsuarioViewModel.usuarioAtual = null;
            Application.Current.MainPage = new PaginaMestre();
        }
    }
}
