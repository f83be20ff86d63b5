// Stand-in for the servers that the app calls: the web service (https://webservice.example:8443),
// the customer portal (https://portal.example), the blog feed (http://www.blog.example) and the
// mail server (smtp.empresa.example:25). start.sh points those names at this machine and runs it
// in this folder; the users and contracts come from dados.xml, the feed from feed.xml.
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

var dados = XDocument.Load("dados.xml");
var tokens = new ConcurrentDictionary<string, XElement>();
var certificado = X509Certificate2.CreateFromPemFile("certs/server.pem", "certs/server.key");

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.ConfigureKestrel(k =>
{
    k.Listen(IPAddress.Loopback, 80);
    k.Listen(IPAddress.Loopback, 443, o => o.UseHttps(certificado));
    k.Listen(IPAddress.Loopback, 8443, o => o.UseHttps(certificado));
});
var app = builder.Build();

XElement Usuario(string login, string senha) =>
    dados.Root.Elements("Usuario").FirstOrDefault(u => (string)u.Attribute("Login") == login && (string)u.Attribute("Senha") == senha);

// Basic credentials, encoded from ISO-8859-1 as the app does.
XElement Basic(HttpRequest request)
{
    var valor = request.Headers.Authorization.ToString();
    if (!valor.StartsWith("Basic "))
        return null;
    var credenciais = Encoding.Latin1.GetString(Convert.FromBase64String(valor.Substring(6))).Split(':', 2);
    return credenciais.Length == 2 ? Usuario(credenciais[0], credenciais[1]) : null;
}

app.MapGet("/svc/V1/Conta", (HttpRequest request) => Basic(request) is XElement u
    ? Results.Content(new XElement("Conta", new XElement("Nome", (string)u.Attribute("Nome")), new XElement("IdContato", (string)u.Attribute("IdContato"))).ToString(), "application/xml")
    : Results.Unauthorized());

app.MapGet("/api/V1/Proposta", (HttpRequest request) => Basic(request) is XElement u
    ? Results.Content(new XElement("ArrayOfProposta", u.Elements("Proposta")).ToString(), "application/xml")
    : Results.Unauthorized());

app.MapPost("/Token", (HttpRequest request) =>
{
    var form = request.Form;
    var u = form["grant_type"] == "password" ? Usuario(form["Username"], form["password"]) : null;
    if (u == null)
        return Results.Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, statusCode: 400);
    var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()).TrimEnd('=').Replace('+', '-').Replace('/', '_');
    tokens[token] = u;
    return Results.Json(new { access_token = token, token_type = "bearer", expires_in = 86399, userName = (string)u.Attribute("Login") });
});

app.MapGet("/Contrato/Inicio", (HttpRequest request) =>
{
    var valor = request.Headers.Authorization.ToString();
    if (!valor.StartsWith("Bearer ") || !tokens.TryGetValue(valor.Substring(7), out var u))
        return Results.Unauthorized();
    var linhas = u.Elements("Proposta").Select(p => $"<li>{WebUtility.HtmlEncode((string)p.Element("NrPropostaFormatada"))}: {WebUtility.HtmlEncode((string)p.Element("NmObra"))}</li>");
    return Results.Content($"<html><body><h1>{WebUtility.HtmlEncode((string)u.Attribute("Nome"))}</h1><ul>{string.Concat(linhas)}</ul></body></html>", "text/html; charset=utf-8");
});

app.MapGet("/blog/feed", () => Results.Text(File.ReadAllText("feed.xml"), "application/rss+xml; charset=utf-8"));

// The mail server: takes each message over plain SMTP and saves it in mail/.
Directory.CreateDirectory("mail");
var smtp = new TcpListener(IPAddress.Loopback, 25);
smtp.Start();
_ = Task.Run(async () =>
{
    while (true)
    {
        var cliente = await smtp.AcceptTcpClientAsync();
        _ = Task.Run(() => Sessao(cliente));
    }
});

void Sessao(TcpClient cliente)
{
    using (cliente)
    {
        var leitor = new StreamReader(cliente.GetStream(), Encoding.Latin1);
        var escritor = new StreamWriter(cliente.GetStream(), Encoding.Latin1) { NewLine = "\r\n", AutoFlush = true };
        string de = null;
        var para = new List<string>();
        escritor.WriteLine("220 smtp.empresa.example");
        string linha;
        while ((linha = leitor.ReadLine()) != null)
        {
            var comando = linha.ToUpperInvariant();
            if (comando.StartsWith("MAIL FROM:"))
                de = linha.Substring(10).Trim(' ', '<', '>');
            else if (comando.StartsWith("RCPT TO:"))
                para.Add(linha.Substring(8).Trim(' ', '<', '>'));
            else if (comando == "QUIT")
            {
                escritor.WriteLine("221 bye");
                return;
            }
            else if (comando == "DATA")
            {
                escritor.WriteLine("354 end with <CRLF>.<CRLF>");
                var mensagem = new StringBuilder();
                while ((linha = leitor.ReadLine()) != null && linha != ".")
                    mensagem.Append(linha.StartsWith(".") ? linha.Substring(1) : linha).Append("\r\n");
                var texto = mensagem.ToString();
                File.WriteAllText(Path.Combine("mail", $"{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.eml"), texto, Encoding.Latin1);
                Console.WriteLine($"mail from {de} to {string.Join(", ", para)}: {Assunto(texto)}");
                para.Clear();
            }
            // Every line other than QUIT gets 250, whether known or not and in any order, where an
            // SMTP server rejects unknown commands and refuses DATA before MAIL FROM and RCPT TO.
            escritor.WriteLine(comando == "DATA" ? "250 queued" : "250 OK");
        }
    }
}

// The Subject header, unfolded, with its base64 encoded words decoded.
static string Assunto(string mensagem)
{
    var cabecalho = Regex.Match(Regex.Replace(mensagem.Split("\r\n\r\n")[0], "\r\n[ \t]+", " "), "^Subject: (.*)$", RegexOptions.Multiline).Groups[1].Value;
    return Regex.Replace(cabecalho.Replace("?= =?", "?==?"), @"=\?([^?]+)\?B\?([^?]*)\?=", m => Encoding.GetEncoding(m.Groups[1].Value).GetString(Convert.FromBase64String(m.Groups[2].Value)));
}

app.Run();
