/*
 * One product's Id, description and semicolon-separated picture file names, as CarregaItens builds
 * them.
 */
namespace ZALVOVEX.Model
{
    public class Equipamento
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public string Imagens { get; set; }
    }
}
