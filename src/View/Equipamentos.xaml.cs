/*
 * Shows a list of equipment menu items from a view model keyed by an id, where 0 is the top level.
 * Picking an item pushes a new page, either a deeper level of this same page or another page type.
 * Pressing back on the top level replaces the whole app with the login page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZALVOVEX.Util.Resources;

namespace ZALVOVEX.View
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class Equipamentos : ContentPage
    {
        /// <summary>
        /// Stays 0 when the parameterless constructor is used, which is what the back-button
        /// handler checks.
        /// </summary>
        private int idPage;

        public Equipamentos()
		{
			InitializeComponent ();

            Title = Translate.Menu_Equipamentos.ToUpper();

			this.BindingContext = new ZALVOVEX.ViewModel.EquipamentosViewModel(0);
		}

		public Equipamentos(int id)
		{
			InitializeComponent();

			this.BindingContext = new ZALVOVEX.ViewModel.EquipamentosViewModel(id);
			// A second view model built with id 0 only supplies the title for this id.
			this.Title = new ZALVOVEX.ViewModel.EquipamentosViewModel(0).RetornaTitulo(id);

            idPage = id;
		}

		void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			var item = e.SelectedItem as ZALVOVEX.Model.EquipamentosMenuItem;
			// Clearing the selection below raises this event again with a null item, which ends
			// here.
			if (item == null)
				return;

            // An item with Id 3 and no TargetType opens Equipamentos(3). Catalogo is built without
            // arguments. Any other type needs a constructor taking the id, or CreateInstance
            // throws.
            Page page = (Page)(item.TargetType == null ? Activator.CreateInstance(typeof(Equipamentos), item.Id) : item.TargetType == typeof(Catalogo) ? Activator.CreateInstance(item.TargetType) : Activator.CreateInstance(item.TargetType, item.Id));
			Navigation.PushAsync(page);

			// Deselect the Selected Item
			EquipamentosMenuItemsListView.SelectedItem = null;
		}

        protected override bool OnBackButtonPressed()
        {
            // Only the top-level list (id 0) swaps in the login page and cancels the default back
            // navigation; a sub-list leaves it to the default, which pops it.
            if (idPage == 0)
            {
                Application.Current.MainPage = new Login();
                return true;
            }

            return base.OnBackButtonPressed();
        }
    }
}
