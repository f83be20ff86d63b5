using System;
using System.Net.Mail;
using Xamarin.Forms;
using ZALVOVEX.Model;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.ViewModel;

namespace ZALVOVEX.Service
{
    /// <summary>
    /// Each request method builds one message and sets Enviar only when it can go; SendMail then
    /// sends it.
    /// </summary>
    public class MailService
    {
        MailMessage mensagem;

        public bool Enviar { get; set; }

        /// <summary>
        /// A message from email to the head office.
        /// </summary>
        public void SolicitaFeed(string subject, string email, string msg)
        {
            if (string.IsNullOrEmpty(email) || string.IsNullOrEmpty(msg))
            {
                Application.Current.MainPage.DisplayAlert(null, Translate.UsuarioVM_ValorVazio, "OK");
                return;
            }

            Prepara(email, new UnidadeViewModel().RetornaUnidade("MTZ").Email, subject, msg);
        }

        /// <summary>
        /// Asks the contract's contact of that tipo (ASTEC, Vendedor or Projetista) to call the
        /// signed-in user.
        /// </summary>
        public void SolicitarContato(Contrato contrato, string tipo)
        {
            if (contrato == null)
                return;

            string para = tipo == Translate.ASTEC ? contrato.EmailASTEC
                : tipo == Translate.Vendedor ? contrato.EmailVendedor
                : tipo == Translate.Projetista ? contrato.EmailProjetista : null;

            Prepara(UsuarioViewModel.usuarioAtual.Login, para, $"{tipo} - {contrato.Numero}", Corpo(contrato));
        }

        /// <summary>
        /// Asks the contract's branch to unload its equipment.
        /// </summary>
        public void SolicitarDescarga(Contrato contrato)
        {
            if (contrato == null)
                return;

            var unidade = new UnidadeViewModel().RetornaUnidade(contrato.Unidade);
            Prepara(UsuarioViewModel.usuarioAtual.Login, unidade?.Email, $"{Translate.Contrato_Descarga} - {contrato.Numero}", Corpo(contrato));
        }

        void Prepara(string de, string para, string assunto, string corpo)
        {
            if (string.IsNullOrEmpty(para))
                return;

            try
            {
                mensagem = new MailMessage(de, para, assunto, corpo);
                Enviar = true;
            }
            catch (Exception)
            {
                // An address that is not an e-mail leaves Enviar false.
            }
        }

        static string Corpo(Contrato contrato)
        {
            var usuario = UsuarioViewModel.usuarioAtual;
            return $"{usuario.Nome} <{usuario.Login}>\nContrato {contrato.Numero}: {contrato.Nome}";
        }

        public void SendMail()
        {
            try
            {
                using (var client = new SmtpClient("smtp.empresa.example", 25))
                    client.Send(mensagem);
            }
            catch (Exception)
            {
            }
        }
    }
}
