/*
 * A page whose Navegador element shows the url given at construction; Catalogo derives from it.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZALVOVEX.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseWeb : ContentPage
    {
        public BaseWeb(string url)
        {
            InitializeComponent();
            Navegador.Source = url;
        }
    }
}
