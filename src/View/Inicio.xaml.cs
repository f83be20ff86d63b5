/*
 * Shows a feed on the home page when the device is online. Otherwise it swaps the app's main page
 * for PaginaMestre. Online, it binds an InicioViewModel, waits for it to load the feed URL, then
 * fills the progress bar, reveals the content and removes the progress view. Tapping an item opens
 * its link.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZALVOVEX.Model;
using ZALVOVEX.ViewModel;
using ZALVOVEX.Util.Services;

namespace ZALVOVEX.View
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class Inicio : ContentPage
	{
		public Inicio ()
		{
			InitializeComponent ();
			// TestaInternet is async void, so the constructor goes on to set the title and start
			// the bar without waiting for the feed.
			TestaInternet ();

			Title = Util.Resources.Translate.Inicio_Titulo.ToUpper ();
			AvisoIdioma.Text = Util.Resources.Translate.Inicio_Aviso;

			Carrega ();

			if (String.IsNullOrEmpty(AvisoIdioma.Text)){
				BoxAviso.IsVisible = false;
			}
				
		}

		async void Carrega(){
			// Moves the bar only halfway; TestaInternet fills it once the feed has loaded.
			await Load.ProgressTo(0.5, 1000, Easing.Linear);
		}

		async void TestaInternet(){

			DependencyService.Get<INetworkConnection> ().CheckNetworkConnection();
			if (!DependencyService.Get<INetworkConnection> ().IsConnected) {
				// Sem internet, a pagina principal passa a ser a pagina mestre
				Application.Current.MainPage = new PaginaMestre ();

			} else {

				var url = "http://www.blog.example/blog/feed";
				var viewModel = new InicioViewModel ();
				BindingContext = viewModel;
				await viewModel.Carrega (url);
				await Load.ProgressTo(1, 250, Easing.Linear);
				Conteudo.IsVisible = true;
				Geral.Children.Remove (Progress);
			}
		}

		void ListView_ItemSelected (object sender, SelectedItemChangedEventArgs e)
		{
			var item = e.SelectedItem as FeedItem;
			if (item == null) return;

			Device.OpenUri (new Uri (item.Link));

			// Clear selectection
			FeedItensListView.SelectedItem = null;
		}
		// Quando apertar o botao de voltar, volta para a tela de login mudando o mainpage
		protected override bool OnBackButtonPressed (){
			Application.Current.MainPage = new Login ();

			// Returning true stops the default back navigation from running.
			return true;
		}
	}

}
