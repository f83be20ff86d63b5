/*
 * A Xamarin.Forms page that fills a picker with contracts fetched through a ResumoViewModel and,
 * for the chosen one, shows its name, its unit's address, phone and e-mail, and its assigned
 * contacts. The constructor sets the localised labels and then loads contracts synchronously. A
 * picker change looks the contract up again by its text and refills the unit and contact fields.
 * Contact buttons and the unload button ask for confirmation, then have a MailService build a
 * request for the selected contract and send it only when the service sets Enviar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZALVOVEX.Model;
using ZALVOVEX.ViewModel;
using ZALVOVEX.Util.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResumoTela : ContentPage
    {
        /// <summary>
        /// Every handler turns the picker's selected text back into a Contrato through this one
        /// instance, so it must keep the list loaded by CarregaTela.
        /// </summary>
        ResumoViewModel cVM = new ResumoViewModel();

        public ResumoTela()
        {
            InitializeComponent();
            this.Title = Translate.Menu_Tec.ToUpper();
            SoliciteDescarga.Text = Translate.Resumo_SoiciteDes;
            Descarga.Text = Translate.Contrato_Descarga.ToUpper();
            SelecionarContrato.Text = Translate.Contrato_Selecao;
            InformacaoContrato.Text = Translate.InfTec_InfCont;
            InformacaoUnidade.Text = Translate.InfTec_InfUnit;
            InformacaoParaContato.Text = Translate.InfTec_ParaContato;
            // Last, so that the status message it may put in InformacaoContrato stays.
            CarregaTela();
        }

        private void CarregaTela()
        {
            try
            {
                // Wait blocks the constructor until BuscaContratos finishes on a pool thread, so
                // ContratosLista below reads the loaded result.
                Task.Run(() => { return cVM.BuscaContratos(); }).Wait();
                ContratoPicker.ItemsSource = cVM.ContratosLista();
                // The first entry doubles as a status: the offline error or the no-contracts text.
                // It moves to InformacaoContrato, the picker gets one "N/A" item, and the contacts
                // box is hidden. An empty list throws on index 0 and the empty catch leaves the
                // picker with no selection.
                if (ContratoPicker.ItemsSource[0].ToString() == Translate.Offline_Error || ContratoPicker.ItemsSource[0].ToString() == Translate.Contrato_NaoHa)
                {
                    InformacaoContrato.Text = ContratoPicker.ItemsSource[0].ToString();
                    ContratoPicker.ItemsSource = new List<string>() { "N/A" };
                    BoxContatos.IsVisible = false;
                }
                ContratoPicker.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        public void ContratoPickerIndexChanged(object sender, EventArgs e)
        {
            Unidade unidade;
            // "N/A" means no real contract, so the unit falls back to code "MTZ" while Nome and
            // the contact buttons keep whatever they showed before.
            if (ContratoPicker.SelectedItem.ToString() == "N/A")
            {
                unidade = new UnidadeViewModel().RetornaUnidade("MTZ");
            }
            else
            {
                Contrato contrato = cVM.Contrato(ContratoPicker.SelectedItem.ToString());
                Nome.Text = contrato.Nome;

                unidade = new UnidadeViewModel().RetornaUnidade(contrato.Unidade);

                PreencheContatos(contrato);
            }


            //Unidade
            UnidadeNome.Text = unidade.Nome;
            UnidadeEndereco.Text = unidade.Endereco;
            UnidadeTelefone.Text = Translate.Telefone + unidade.Telefone;
            UnidadeEmail.Text = Translate.Email + unidade.Email;
        }

        private void PreencheContatos(Contrato contrato)
        {
            // All six are made visible first because a previous contract may have hidden some.
            // When a name is empty, only its button is hidden; the title label stays visible with
            // its earlier text.
            ComercialB.IsVisible = true;
            ProjetoB.IsVisible = true;
            ASTECB.IsVisible = true;
            ComercialT.IsVisible = true;
            ProjetoT.IsVisible = true;
            ASTECT.IsVisible = true;

            //ASTEC
            if (!string.IsNullOrEmpty(contrato.ASTEC))
            {
                ASTECT.Text = Translate.ASTEC;
                // Only the first and last words of the name are shown, so "Ana Maria Souza"
                // becomes "Ana Souza" and a one-word "Ana" becomes "Ana Ana".
                ASTECB.Text = contrato.ASTEC.Split(' ').First() + " " + contrato.ASTEC.Split(' ').Last();
            }
            else
            {
                ASTECB.IsVisible = false;
            }

            //VENDEDOR
            if (!string.IsNullOrEmpty(contrato.Vendedor))
            {
                ComercialT.Text = Translate.Vendedor;
                ComercialB.Text = contrato.Vendedor.Split(' ').First() + " " + contrato.Vendedor.Split(' ').Last();
            }
            else
            {
                ComercialB.IsVisible = false;
            }

            //PROJETISTA
            if (!string.IsNullOrEmpty(contrato.Projetista))
            {
                ProjetoT.Text = Translate.Projetista;
                ProjetoB.Text = contrato.Projetista.Split(' ').First() + " " + contrato.Projetista.Split(' ').Last();
            }
            else
            {
                ProjetoB.IsVisible = false;
            }
        }

        private void AstecClick(object sender, EventArgs e)
        {
            Contrato contrato = cVM.Contrato(ContratoPicker.SelectedItem.ToString());
            // Only the first word of the name goes into the prompt; the role text tells the mail
            // service which contact is requested.
            EnviarEmail(contrato.ASTEC.Split(' ')[0], Translate.ASTEC);
        }

        private void ComercialClick(object sender, EventArgs e)
        {
            Contrato contrato = cVM.Contrato(ContratoPicker.SelectedItem.ToString());
            EnviarEmail(contrato.Vendedor.Split(' ')[0], Translate.Vendedor);
        }

        private void ProjetoClick(object sender, EventArgs e)
        {
            Contrato contrato = cVM.Contrato(ContratoPicker.SelectedItem.ToString());
            EnviarEmail(contrato.Projetista.Split(' ')[0], Translate.Projetista);
        }

        async void EnviarEmail(string nome, string tipo)
        {
            // The Sim button yields true. The thank-you alert appears before the mail is built,
            // and the completion alert only when Enviar is true.
            if (await DisplayAlert(null, String.Format(Translate.Contrato_Contatar, nome), Translate.Sim, Translate.Nao))
            {
                await DisplayAlert(Translate.Obrigado, String.Format(Translate.Resumo_Aguarde, nome), "OK");

                ZALVOVEX.Service.MailService solicitaEmail = new ZALVOVEX.Service.MailService();
                // The contract is resolved again from the current picker selection rather than
                // passed in by the caller.
                solicitaEmail.SolicitarContato(cVM.Contrato(ContratoPicker.SelectedItem.ToString()), tipo);

                if (solicitaEmail.Enviar)
                {
                    solicitaEmail.SendMail();
                    await DisplayAlert(Translate.Obrigado, Translate.Email_Concluido, "OK");
                }
            }
        }

        async void PedeDescarga(object sender, EventArgs e)
        {
            if (await DisplayAlert(null, Translate.Descarga_Solicitar, Translate.Sim, Translate.Nao))
            {
                await DisplayAlert(Translate.Obrigado, Translate.Descarga_Aceitacao, "OK");

                ZALVOVEX.Service.MailService solicitaEmail = new ZALVOVEX.Service.MailService();
                // Same flow as EnviarEmail, but the request is an unload for the selected
                // contract, with no contact role.
                solicitaEmail.SolicitarDescarga(cVM.Contrato(ContratoPicker.SelectedItem.ToString()));
                if (solicitaEmail.Enviar)
                {
                    solicitaEmail.SendMail();
                    await DisplayAlert(Translate.Obrigado, Translate.Email_Concluido, "OK");
                }
            }
        }      

        protected override bool OnBackButtonPressed()
        {
            // Replaces the root page with a fresh Login, and returning true stops the platform's
            // default back action.
            Application.Current.MainPage = new Login();
            return true;
        }
    }
}
