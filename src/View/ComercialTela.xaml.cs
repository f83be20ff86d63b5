/*
 * Fills the page's labels from Translate and prefills the sender field with the current user's
 * login. When SendEmail is called, it passes a fixed subject, the email and the message to
 * MailService. The mail is sent, and a thank-you alert shown, only when the service's Enviar flag
 * is set.
 */
using ZALVOVEX.Service;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComercialTela : ContentPage
    {
        ComercialViewModel cVM = new ComercialViewModel();

        public ComercialTela()
        {
            InitializeComponent();
            Title = Translate.Com_Titulo;
            DigitarEmail.Text = Translate.Suporte_Email;
            DigitarMsg.Text = Translate.Suporte_Msg;
            Email.Placeholder = Translate.Email;
            // With no current user, the null-conditional leaves Text null, so the field starts
            // empty for manual entry.
            Email.Text = UsuarioViewModel.usuarioAtual?.Login;
            Enviar.Text = Translate.Enviar_Email.ToUpper();
        }

        public void SendEmail(Object sender, System.EventArgs e)
        {
            MailService mailService = new MailService();

            mailService.SolicitaFeed(@"Contato Comercial", Email.Text, Msg.Text);

            if(mailService.Enviar)
            {
                mailService.SendMail();
                DisplayAlert(Translate.Obrigado, Translate.Email_Concluido, "OK");
                // Clears only the message and keeps the email for another send.
                IniciaValores();
            }
        }

        void IniciaValores()
        {
            Msg.Text = string.Empty;
        }
    }
}
