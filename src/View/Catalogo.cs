/*
 * The catalogue web page, titled from the Equipamentos resources.
 */
namespace ZALVOVEX.View
{
    public class Catalogo : BaseWeb
    {
        public Catalogo() : base("https://empresa.example/catalogo/")
        {
            Title = Util.Resources.Equipamentos.Titulo_Catalogo;
        }
    }
}
