/*
 * Shows one equipment item picked by id: the constructor fills the title, description and a stack
 * of images from the view model, and the Cotacao handler opens a quote web page.
 */
using ZALVOVEX.Model;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EquipamentoTela : ContentPage
    {
        /// <summary>
        /// The view model is built with 0; the page's id is passed to each lookup instead.
        /// </summary>
        private EquipamentosViewModel eVM = new EquipamentosViewModel(0);

        public EquipamentoTela(int id)
        {
            InitializeComponent();
            this.Title = eVM.RetornaTitulo(id);
            ClickHere.Text = Translate.Cotacao_ClickHere.ToUpper();

            Equipamento e = eVM.RetornaEquipamento(id);

            Descricao.Text = e.Descricao;

            // Each ';'-separated piece becomes one image source, so "a.png;b.png" adds two images.
            string[] vetor = e.Imagens.Split(';');

            foreach (var item in vetor)
            {
                Image image = new Image
                {
                    Margin = new Thickness(0,5),
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Source = item
                };


                Imagens.Children.Add(image);
            }
        }

        private void Cotacao(object sender, EventArgs e)
        {
            // Pushes a BaseWeb page with the fixed quote address onto the navigation stack.
            this.Navigation.PushAsync(new BaseWeb("https://cotacao.example/faca-uma-cotacao/"));
        }
    }
}
