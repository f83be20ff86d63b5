/*
 * One branch's address, contacts and map position; MailService sends feed messages to the Email of
 * the branch looked up as "MTZ" and unloading requests to the contract's branch.
 */
using Xamarin.Forms.Maps;

namespace ZALVOVEX.Model
{
    public class Unidade
    {
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public string Endereco { get; set; }
        public string CEP { get; set; }
        public string Bairro { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
        public string Telefone { get; set; }
        public string Email { get; set; }
        public Position Posicao { get; set; }
    }
}
