/*
 * Holds the equipment menu items a view binds to, and notifies when that collection is replaced,
 * alongside static lists of menu items and equipment shared by all instances.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Xamarin.Forms;
using ZALVOVEX.Model;

namespace ZALVOVEX.ViewModel
{
    public partial class EquipamentosViewModel : INotifyPropertyChanged
    {
        public static int deep;
        ObservableCollection<EquipamentosMenuItem> menuItems;
        public ObservableCollection<EquipamentosMenuItem> MenuItems
        {
            get { return this.menuItems; }
            // Only assigning a new collection raises this notification; item changes inside it
            // rely on ObservableCollection's own events.
            set { this.menuItems = value; OnPropertyChanged("MenuItems"); }
        }
        private static List<EquipamentosMenuItem> todosItems;
        public static List<EquipamentosMenuItem> TodosItems
        {
            get { return todosItems; }
            // Static and without notification, so replacing this list updates no bound view.
            set { todosItems = value; }

        }
        private static List<Equipamento> equipamentos;
        public static List<Equipamento> Equipamentos
        {
            get { return equipamentos; }
            set { equipamentos = value; }

        }
    }
}
