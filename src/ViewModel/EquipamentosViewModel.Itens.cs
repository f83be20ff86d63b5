using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ZALVOVEX.Model;
using ZALVOVEX.View;
using Recursos = ZALVOVEX.Util.Resources.Equipamentos;

namespace ZALVOVEX.ViewModel
{
    public partial class EquipamentosViewModel
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// MenuItems holds the entries of list id; 0 is the top list. The first construction
        /// fills TodosItems and Equipamentos from Equipamentos.resx.
        /// </summary>
        public EquipamentosViewModel(int id)
        {
            // The lists are static and nothing here clears them, so they are built once per
            // process and later instances only filter them.
            if (TodosItems == null)
                CarregaItens();

            // Entries are matched on IdLista: id 0 gives the five top entries, whose IdLista is
            // left at 0, and id 1 gives the eight products with Ids 6 to 13; an id that no entry
            // lists under gives an empty collection.
            MenuItems = new ObservableCollection<EquipamentosMenuItem>(TodosItems.Where(p => p.IdLista == id));
        }

        /// <summary>
        /// With no subscriber the null-conditional call does nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string RetornaTitulo(int id)
        {
            // Searches every list, so a category Id such as 1 gives Titulo_Concreto and a product
            // Id such as 6 gives Sub_ConcreformSH; an unknown Id gives null.
            return TodosItems.Find(p => p.Id == id)?.Title;
        }

        public Equipamento RetornaEquipamento(int id)
        {
            // Only product Ids 6 to 30 have an Equipamento; a category Id 1 to 5 or an unknown Id
            // gives null.
            return Equipamentos.Find(p => p.Id == id);
        }

        static void CarregaItens()
        {
            // Top list: the categories (no TargetType, so each opens Equipamentos(id)) and the
            // catalogue.
            var itens = new List<EquipamentosMenuItem>
            {
                new EquipamentosMenuItem { Id = 1, Title = Recursos.Titulo_Concreto, Icone = "Icon_Concreto.png" },
                new EquipamentosMenuItem { Id = 2, Title = Recursos.Titulo_Laje, Icone = "Icon_Laje.png" },
                new EquipamentosMenuItem { Id = 3, Title = Recursos.Titulo_Escoramento, Icone = "Icon_Escoramento.png" },
                new EquipamentosMenuItem { Id = 4, Title = Recursos.Titulo_Acesso, Icone = "Icon_Acesso.png" },
                new EquipamentosMenuItem { Id = 5, Title = Recursos.Titulo_Catalogo, Icone = "Icon_Catalogo.png", TargetType = typeof(Catalogo) }
            };
            var equipamentos = new List<Equipamento>();

            // Each product is one entry of its category's list and one Equipamento with the same
            // Id; its pictures are platform art named after it.
            void Produto(int lista, string nome, string titulo, string descricao)
            {
                // The Id follows the count of entries so far, so the first product gets 6 after
                // the five top entries; reordering, inserting or removing a Produto call renumbers
                // every product after it.
                int id = itens.Count + 1;
                // For "Modex" this gives "Modex_1.jpg;Modex_2.jpg", and the first of the two also
                // serves as the entry's icon.
                string imagens = nome + "_1.jpg;" + nome + "_2.jpg";
                itens.Add(new EquipamentosMenuItem { Id = id, IdLista = lista, Title = titulo, Icone = nome + "_1.jpg", TargetType = typeof(EquipamentoTela) });
                equipamentos.Add(new Equipamento { Id = id, Descricao = descricao, Imagens = imagens });
            }

            // In this order list 1 takes Ids 6 to 13, list 2 takes 14 to 20, list 3 takes 21 to 26
            // and list 4 takes 27 to 30.
            Produto(1, "ConcreformSH", Recursos.Sub_ConcreformSH, Recursos.Des_ConcreformSH);
            Produto(1, "FormCircular", Recursos.Sub_FormCircular, Recursos.Des_FormCircular);
            Produto(1, "FormDeslizante", Recursos.Sub_FormDeslizante, Recursos.Des_FormDeslizante);
            Produto(1, "LumiformSH", Recursos.Sub_LumiformSH, Recursos.Des_Lumiform);
            Produto(1, "Modex", Recursos.Sub_Modex, Recursos.Des_Modex);
            Produto(1, "ModexSH", Recursos.Sub_ModexSH, Recursos.Des_ModexSH);
            Produto(1, "MultiformSH", Recursos.Sub_MultiformSH, Recursos.Des_MultiformSH);
            Produto(1, "Balanco", Recursos.Sub_Balanco, Recursos.Des_Balanco);
            Produto(2, "Cubetas", Recursos.Sub_Cubetas, Recursos.Des_Cubetas);
            Produto(2, "Lumisystem", Recursos.Sub_Lumisystem, Recursos.Des_Lumisystem);
            Produto(2, "MesaDeslizante", Recursos.Sub_MesaDeslizante, Recursos.Des_MesaDeslizante);
            Produto(2, "MisulaSH", Recursos.Sub_MisulaSH, Recursos.Des_MisulaSH);
            Produto(2, "NJSH", Recursos.Sub_NJSH, Recursos.Des_NJSH);
            Produto(2, "TopecSH", Recursos.Sub_TopecSH, Recursos.Des_TopecSH);
            Produto(2, "Unideck", Recursos.Sub_Unideck, Recursos.Des_Unideck);
            Produto(3, "Cimbramento", Recursos.Sub_Cimbramento, Recursos.Des_Cimbramento);
            Produto(3, "Escoras", Recursos.Sub_Escoras, Recursos.Des_Escoras);
            Produto(3, "Ltt", Recursos.Sub_Ltt, Recursos.Des_Ltt);
            Produto(3, "TekkoSH", Recursos.Sub_TekkoSH, Recursos.Des_Tekko);
            Produto(3, "TrelicaLancadeira", Recursos.Sub_TrelicaLancadeira, Recursos.Des_TrelicaLancadeira);
            Produto(3, "Trelicas", Recursos.Sub_Trelicas, Recursos.Des_Trelicas);
            Produto(4, "Escadas", Recursos.Sub_Escadas, Recursos.Des_Escadas);
            Produto(4, "Fachadeiro", Recursos.Sub_Fachadeiro, Recursos.Des_Fachadeiro);
            Produto(4, "Fachadeiro105", Recursos.Sub_Fachadeiro105, Recursos.Des_Fachadeiro105);
            Produto(4, "Tubo", Recursos.Sub_Tubo, Recursos.Des_Tubo);

            TodosItems = itens;
            Equipamentos = equipamentos;
        }
    }
}
