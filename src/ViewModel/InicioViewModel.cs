using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using ZALVOVEX.Model;

namespace ZALVOVEX.ViewModel
{
    public class InicioViewModel
    {
        public ObservableCollection<FeedItem> MenuItems { get; set; } = new ObservableCollection<FeedItem>();

        /// <summary>
        /// Reads the RSS feed at url and adds one FeedItem for each item; a failed request or
        /// feed leaves the list as it is.
        /// </summary>
        public async Task Carrega(string url)
        {
            try
            {
                var client = new HttpClient();
                var doc = XDocument.Parse(await client.GetStringAsync(url));
                XNamespace content = "http://purl.org/rss/1.0/modules/content/";

                foreach (var item in doc.Descendants("item"))
                {
                    // The picture is the first img of the item's full content.
                    var imagem = Regex.Match((string)item.Element(content + "encoded") ?? "", "<img[^>]+src=[\"']([^\"']+)");

                    MenuItems.Add(new FeedItem
                    {
                        Title = (string)item.Element("title"),
                        Link = (string)item.Element("link"),
                        Description = TextoSimples((string)item.Element("description")),
                        Imagem = imagem.Success ? imagem.Groups[1].Value : null
                    });
                }
            }
            catch (Exception)
            {
            }
        }

        static string TextoSimples(string html)
        {
            return WebUtility.HtmlDecode(Regex.Replace(html ?? "", "<[^>]*>", "")).Trim();
        }
    }
}
