/*
 * One RSS item as InicioViewModel.Carrega reads it: title, link, plain-text description and first
 * picture address.
 */
namespace ZALVOVEX.Model
{
    public class FeedItem
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public string Link { get; set; }
        public string Imagem { get; set; }
    }
}
