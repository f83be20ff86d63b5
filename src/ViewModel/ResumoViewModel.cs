/*
 * Loads contracts from a web service as XML into a static list that every instance shares. The
 * class also turns that list into display strings and looks up one contract by number.
 * BuscaContratos has to run first, and the list stays null until it succeeds. ContratosLista
 * separates null (no successful load) from empty (no Proposta elements) by returning a single
 * translated message. Contrato searches the same list by Numero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xamarin.Forms;
using ZALVOVEX.Model;
using ZALVOVEX.Util.Resources;
using ZALVOVEX.Util.Services;

namespace ZALVOVEX.ViewModel
{
    class ResumoViewModel
    {
        /// <summary>
        /// Static, so a list loaded through one instance is seen by all; null means no successful
        /// load, and empty means the service returned no items.
        /// </summary>
        public static List <Contrato> contratos;

        public ResumoViewModel()
        {
        }

        /// <summary>
        /// Returns a one-element list holding a translated message when there is nothing to show,
        /// otherwise each contract's Numero in list order.
        /// </summary>
        public List<string> ContratosLista()
        {
            var returnContrato = new List<string>();

            if (contratos == null)
            {
                return new List<string>() { Translate.Offline_Error };
            }

            if (contratos.Count == 0)
            {
                return new List<string>() { Translate.Contrato_NaoHa };
            }

            foreach (var contrato in contratos)
                returnContrato.Add(contrato.Numero);

            return returnContrato;
        }

        public Contrato Contrato(string pNumero)
        {
            // Returns null when no contract has that number or no list has been loaded.
            return contratos?.Find(p => p.Numero == pNumero);
        }

        public async Task BuscaContratos()
        {
            //Checar conexão
            var ni = DependencyService.Get<INetworkConnection>();
            ni.CheckNetworkConnection();

            // Being offline returns early without touching contratos, so any earlier list is kept.
            if (!ni.IsConnected)
                return;

            // Cleared before the request so that a failed or non-OK response leaves null, which
            // ContratosLista reports as the offline message.
            contratos = null;
            var client = new HttpClient();

            try
            {
                var resourceUrl = "https://webservice.example:8443/api/V1/Proposta";

                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", UsuarioViewModel.Cabecalho());

                var response = await client.GetAsync(resourceUrl);
                if (response.IsSuccessStatusCode && response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var xmlData = await response.Content.ReadAsStreamAsync();
                    var doc = XDocument.Load(xmlData);
                    // Matches by local name only, so Proposta elements are found whatever XML
                    // namespace the service uses.
                    var nProposta = doc.Descendants().Where(p => p.Name.LocalName == "Proposta");

                    contratos = new List<Contrato>();

                    foreach (XElement propostaItem in nProposta)
                    {
                        // Each field is the first descendant with that local name. A missing
                        // element makes .Value throw, and so does a non-numeric id in
                        // Convert.ToInt32 below. The empty catch absorbs either one, leaving
                        // contratos with only the items added before it.
                        var sIdPropostaContrato = propostaItem.Descendants().Where(p => p.Name.LocalName == "IdPropostaContrato").FirstOrDefault().Value;
                        var sNmObra = propostaItem.Descendants().Where(p => p.Name.LocalName == "NmObra").FirstOrDefault().Value;
                        var sNrPropostaFormatada = propostaItem.Descendants().Where(p => p.Name.LocalName == "NrPropostaFormatada").FirstOrDefault().Value;
                        var sNomeVendedor = propostaItem.Descendants().Where(p => p.Name.LocalName == "NomeVendedor").FirstOrDefault().Value;
                        var sEmailVendedor = propostaItem.Descendants().Where(p => p.Name.LocalName == "EmailVendedor").FirstOrDefault().Value;
                        var sAstec = propostaItem.Descendants().Where(p => p.Name.LocalName == "ASTEC").FirstOrDefault().Value;
                        var sEmailAstec= propostaItem.Descendants().Where(p => p.Name.LocalName == "EmailASTEC").FirstOrDefault().Value;
                        var sProjetista = propostaItem.Descendants().Where(p => p.Name.LocalName == "Projetista").FirstOrDefault().Value;
                        var sEmailProjetista = propostaItem.Descendants().Where(p => p.Name.LocalName == "EmailProjetista").FirstOrDefault().Value;
                        var sFuncLogistica = propostaItem.Descendants().Where(p => p.Name.LocalName == "FuncLogistica").FirstOrDefault().Value;
                        var sEmailFuncLogistica = propostaItem.Descendants().Where(p => p.Name.LocalName == "EmailFuncLogistica").FirstOrDefault().Value;
                        // For a value like "12-SP | Contrato Aprovado", Numero becomes "12-SP",
                        // Tipo becomes "A" (any other last segment gives "R"), and Unidade becomes
                        // "SP", the second '-' segment.
                        var sNrPropostaValido = sNrPropostaFormatada.Split('|')[0].Trim();

                        var sContrApro = sNrPropostaFormatada.Split('|').Last().Trim();
                        var sTipo = sContrApro == "Contrato Aprovado" ? "A" : "R";
                        var sUnid = sNrPropostaValido.Split('-')[1];

                        contratos.Add(new Contrato()
                        {
                            Unidade = sUnid,
                            IdPropostaContrato = Convert.ToInt32(sIdPropostaContrato),
                            Numero = sNrPropostaValido,
                            Tipo = sTipo,
                            Nome = sNmObra,
                            Vendedor = sNomeVendedor,
                            EmailVendedor = sEmailVendedor,
                            ASTEC = sAstec,
                            EmailASTEC = sEmailAstec,
                            Projetista = sProjetista,
                            EmailProjetista = sEmailProjetista
                        });
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
