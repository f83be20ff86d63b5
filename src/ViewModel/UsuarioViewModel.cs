/*
 * Checks a user's login and password against a web service and keeps the signed-in user in a
 * static field that the other methods read. ValidaCredencial stores the credentials there before
 * sending them as HTTP Basic authentication built by Cabecalho. On success it fills Nome and
 * IdContato from the XML reply. Valido must be called afterwards, because it turns what the last
 * attempt left into a message. PegaToken posts the stored credentials to obtain a token, which
 * Loga sends as a Bearer header.
 */
using ZALVOVEX.Model;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.Util;
using ZALVOVEX.Util.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZALVOVEX.View;
using ZALVOVEX.ViewModel;
using System.Xml.Linq;

namespace ZALVOVEX.ViewModel
{
    public class UsuarioViewModel
    {
        /// <summary>
        /// Shared by all instances and read by the static Cabecalho. Cabecalho, pegaAuth and
        /// PegaToken dereference it, so it must be set before they are called.
        /// </summary>
        public static Usuario usuarioAtual;
        bool valido;
        public string msg = "";
        /// <summary>
        /// Set false only when the network check fails. Valido tests this flag before it touches
        /// usuarioAtual, which is still unset or left over from an earlier attempt on that path.
        /// </summary>
        bool isConected = true;
        public async Task<bool> ValidaCredencial(string user, string senha)
        {
            // Each attempt starts afresh, so an earlier attempt's result or offline state doesn't stay.
            valido = false;
            this.isConected = true;
            DependencyService.Get<INetworkConnection>().CheckNetworkConnection();
            if (!DependencyService.Get<INetworkConnection>().IsConnected)
            {
                this.isConected = false;
                return false;
            }
            try
            {
                // Must come before the request, because Cabecalho reads the credentials from this
                // static field rather than from the parameters. The field keeps them even when the
                // attempt fails.
                usuarioAtual = new Usuario() { Login = user, Senha = senha };

                var url = "https://webservice.example:8443/svc/V1/Conta";

                HttpClient client = new HttpClient
                {
                    DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Basic",UsuarioViewModel.Cabecalho())
                }
                };

                var result = await client.GetAsync(url);

                // Only 200 is accepted; any other status leaves valido false.
                if (result.IsSuccessStatusCode && result.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var xdoc = XDocument.Load(await result.Content.ReadAsStreamAsync());
                    // If Nome or IdContato is missing, FirstOrDefault returns null and .Value
                    // throws. A non-integer IdContato makes Convert.ToInt32 throw. In either case
                    // the catch turns the result into false.
                    usuarioAtual.Nome = xdoc.Descendants().Where(p => p.Name.LocalName == "Nome").FirstOrDefault().Value;
                    usuarioAtual.IdContato = Convert.ToInt32(xdoc.Descendants().Where(p => p.Name.LocalName == "IdContato").FirstOrDefault().Value);
                    valido = true;
                }
            }
            catch (Exception)
            {
                valido = false;
            }

            return valido;
        }
        /// <summary>
        /// The empty-field check runs only after the request has been sent, and it clears
        /// usuarioAtual. msg is empty only when the login succeeded.
        /// </summary>
        public bool Valido()
        {
            if (!this.isConected)
                msg = Translate.Offline_Error;
            else if (string.IsNullOrEmpty(usuarioAtual.Login) || string.IsNullOrEmpty(usuarioAtual.Senha))
            { msg = Translate.UsuarioVM_ValorVazio; usuarioAtual = null; }
            else
                msg = valido ? "" : Translate.UsuarioVM_LoginIncorreto;

            return valido;
        }

        /// <summary>
        /// Joins the credentials as login:password and turns the UTF-8 bytes into ISO-8859-1, where
        /// characters outside that set become '?'. It then Base64-encodes the result, so login a
        /// with password b gives YTpi.
        /// </summary>
        public static string Cabecalho()
        {
            string user = usuarioAtual.Login;
            string psw = usuarioAtual.Senha;
            string sCredenciais = string.Format("{0}:{1}", user, psw);
            return Convert.ToBase64String(Encoding.Convert(Encoding.UTF8, Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8.GetBytes(sCredenciais)));
        }

        public string pegaAuth()
        {
            return usuarioAtual.Login + "|" + usuarioAtual.Senha;
        }

        /// <summary>
        /// Sends the stored credentials as a password-grant form. A non-success status makes
        /// EnsureSuccessStatusCode throw, which ends in an empty string.
        /// </summary>
        public async Task<string> PegaToken()
        {
            string address = "https://portal.example/Token";
            string resultado = "";

            HttpClient httpClient = new HttpClient();

            Dictionary<string, string> form = new Dictionary<string, string>();
            form.Add("Username", UsuarioViewModel.usuarioAtual.Login);
            form.Add("password", UsuarioViewModel.usuarioAtual.Senha);
            form.Add("grant_type", "password");

            try
            {

                HttpRequestMessage request = new HttpRequestMessage
                {
                    RequestUri = new Uri(address),
                    Method = HttpMethod.Post,
                    Content = new FormUrlEncodedContent(form)
                };

                HttpResponseMessage response = await httpClient.SendAsync(request);
                response.EnsureSuccessStatusCode();
                resultado = await response.Content.ReadAsStringAsync();
                // Keeps the value of the first JSON property: the text after the first colon and
                // before the first comma, with quotes removed. Example: {"access_token":"abc",...}
                // gives abc. A refused request, or a body that doesn't split that way, returns "".
                resultado = resultado.Split(',')[0].Split(':')[1].Replace("\"", "");
            }
            catch (Exception)
            {
                resultado = "";
            }

            return resultado;
        }
        /// <summary>
        /// Doesn't check the status, so an error page's body is returned as is. Only an exception
        /// gives an empty string.
        /// </summary>
        public async Task<string> Loga(string token)
        {
            string address = "https://portal.example/Contrato/Inicio";
            string resultado = "";

            HttpClient httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);

            try
            {
                HttpRequestMessage request = new HttpRequestMessage
                {
                    RequestUri = new Uri(address),
                    Method = HttpMethod.Get,
                };

                HttpResponseMessage response = await httpClient.SendAsync(request);
                resultado = await response.Content.ReadAsStringAsync();
            }
            catch (Exception)
            {
            }

            return resultado;
        }
    }
}
