/*
 * Builds the side menu and its detail pages: the contracts entry appears only when a user is
 * signed in, and Detail starts on the Equipamentos page. Picking an entry replaces Detail with a
 * new NavigationPage around a fresh instance of that entry's TargetType and closes the menu.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZALVOVEX.Util;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.ViewModel;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaginaMestre : MasterDetailPage
    {
        public PaginaMestre()
        {
            InitializeComponent();

            var itens = new List<PaginaMestreMenuItem>
            {
                new PaginaMestreMenuItem { Id = 0, Title = Translate.Inicio_Titulo },
                new PaginaMestreMenuItem { Id = 1, Title = Translate.Menu_Equipamentos, TargetType = typeof(Equipamentos) }
            };
            // The contracts need a signed-in user.
            if (UsuarioViewModel.usuarioAtual != null)
                itens.Add(new PaginaMestreMenuItem { Id = 2, Title = Translate.Menu_Tec, TargetType = typeof(ResumoTela) });
            // Ids stay fixed, so without a user the list runs 0, 1, 3 and an entry's Id is not its
            // position in the list.
            itens.Add(new PaginaMestreMenuItem { Id = 3, Title = Translate.Menu_Contatos, TargetType = typeof(Contato) });
            MenuItemsListView.ItemsSource = itens;

            // Not Inicio: offline, Inicio replaces MainPage with a new PaginaMestre.
            Detail = new NavigationPage(new Equipamentos());
        }

        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as PaginaMestreMenuItem;
            if (item == null)
                return;

            // Activator.CreateInstance needs a public parameterless constructor on TargetType; the
            // previous Detail and its navigation stack are dropped.
            Detail = new NavigationPage((Page)Activator.CreateInstance(item.TargetType));
            IsPresented = false;

            // Clearing the selection raises ItemSelected again with a null item, which the check
            // above ignores, and lets the same entry be picked twice in a row.
            MenuItemsListView.SelectedItem = null;
        }
    }
}
