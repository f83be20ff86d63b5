/*
 * Holds one contract: its number, type, branch code and name, plus the Vendedor, ASTEC and
 * Projetista contacts, whose e-mail fields MailService picks by tipo.
 */
namespace ZALVOVEX.Model
{
    public class Contrato
    {
        public int IdPropostaContrato { get; set; }
        public string Numero { get; set; }
        public string Tipo { get; set; }
        public string Unidade { get; set; }
        public string Nome { get; set; }
        public string Vendedor { get; set; }
        public string EmailVendedor { get; set; }
        public string ASTEC { get; set; }
        public string EmailASTEC { get; set; }
        public string Projetista { get; set; }
        public string EmailProjetista { get; set; }
    }
}
