/*
 * A user's credentials and name; MailService uses Login as the sender address of requests.
 */
namespace ZALVOVEX.Model
{
    public class Usuario
    {
        public string Login { get; set; }
        public string Senha { get; set; }
        public string Nome { get; set; }
        public int IdContato { get; set; }
    }
}
