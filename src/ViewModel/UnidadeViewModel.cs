/*
 * Supplies a fixed catalogue of fifteen Unidade records and answers lookups against it. Each
 * record has a code, a name, address fields, a phone, an email and a map Position. The list lives
 * in a static field shared by all instances. The first constructor call builds it and later calls
 * reuse it, so every instance sees the same entries. RetornaUnidade and the two name-list methods
 * read that static field directly, so they depend on it having been filled, which the constructor
 * does.
 */
using ZALVOVEX.Model;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Maps;

namespace ZALVOVEX.ViewModel
{
    public class UnidadeViewModel
    {
        /// <summary>
        /// Public and static, so every instance shares it and code elsewhere can replace it. Null
        /// means the catalogue has not been built yet.
        /// </summary>
        public static List<Unidade> UnidadeLista;

        /// <summary>
        /// Builds the catalogue only when the static list is null and otherwise does nothing, so
        /// constructing many instances neither rebuilds the list nor adds duplicate entries.
        /// </summary>
        public UnidadeViewModel()
        {
            if (UnidadeLista == null)
            {
                // This local variable shadows the static field of the same name. Every Add below
                // fills the local list, and the static field stays null until the finished list is
                // assigned at the end.
                var UnidadeLista = new List<Unidade>();
                // Entries are appended in this order, and RetornaUnidade returns the first match,
                // so order decides which entry wins if a name or code is ever repeated. Position
                // takes latitude first, then longitude.
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "RIO",
                    Nome = "Rio de Janeiro",
                    Endereco = "Rua Modelo, 100 - Campo Grande",
                    CEP = "20000-001",
                    Bairro = "Campo Grande",
                    Cidade = "Rio de Janeiro",
                    UF = "RJ",
                    Telefone = "(21) 5550-0100",
                    Email = "rio@empresa.example",
                    Posicao = new Position(-22.8641,-43.577136)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "SAO", 
                    Nome = "São Paulo",
                    Endereco = "Rua Exemplo, 200 - Guarulhos",
                    CEP = "07000-002",
                    Bairro = "Vila Paraíso",
                    Cidade = "Guarulhos",
                    UF = "SP",
                    Telefone = "(11) 5550-0200",
                    Email = "sao@empresa.example",
                    Posicao = new Position(-23.444565, -46.427064)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "SHI",
                    Nome = "Indústria",
                    Endereco = "Rua Fictícia, 300 - Campo Grande",
                    CEP = "20000-003",
                    Bairro = "Campo Grande",
                    Cidade = "Rio de Janeiro",
                    UF = "RJ",
                    Telefone = "(21) 5550-0100",
                    Email = "shi@empresa.example",
                    Posicao = new Position(-22.863317, -43.576530)
                });
                // MTZ is the only code that UnidadesNomesListaContatos leaves out. Telefone may
                // hold more than one number joined by a slash, as here, and is kept as a single
                // string.
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "MTZ",
                    Nome = "Matriz",
                    Endereco = "Rua Ilustrativa, 400/1000",
                    CEP = "20000-004",
                    Bairro = "Ipanema",
                    Cidade = "Rio de Janeiro",
                    UF = "RJ",
                    Telefone = "(21) 5550-0300/0800 000 0000",
                    Email = "sede@empresa.example",
                    Posicao = new Position(-22.983796, -43.212966)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "CWB",
                    Nome = "Curitiba",
                    Endereco = "Av. Modelo, 500 - Ipê",
                    CEP = "83000-005",
                    Bairro = "Ipe",
                    Cidade = "São José dos Pinhais",
                    UF = "PR",
                    Telefone = "(41) 5550-0400",
                    Email = "cwb@empresa.example",
                    Posicao = new Position(-25.539296, -49.190857)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "SSA",
                    Nome = "Salvador",
                    Endereco = "Via Exemplo, 600 - Simões Filho",
                    CEP = "43000-006",
                    Bairro = "Cia Simões Filho",
                    Cidade = "Salvador",
                    UF = "BA",
                    Telefone = "(71) 5550-0500",
                    Email = "ssa@empresa.example",
                    Posicao = new Position(-12.823706, -38.417559)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "RCF",
                    Nome = "Recife",
                    Endereco = "Rua Fictícia, 700, Distrito Industrial de Igarassu",
                    CEP = "53000-007",
                    Bairro = "Distrito Industrial de Igarassu",
                    Cidade = "Igarassu",
                    UF = "PE",
                    Telefone = "(81) 5550-0600",
                    Email = "rcf@empresa.example",
                    Posicao = new Position(-8.221132, -34.929807)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "BHZ",
                    Nome = "Belo Horizonte",
                    Endereco = "Av. Ilustrativa, 800 - Dist. Ind. de Vespasiano",
                    CEP = "33.000-008",
                    Bairro = "Distrito Industrial de Vespasiano",
                    Cidade = "Vespasiano",
                    UF = "MG",
                    Telefone = "(31) 5550-0700",
                    Email = "bhz@empresa.example",
                    Posicao = new Position(-19.704052, -43.894629)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "VIX",
                    Nome = "Vitória",
                    Endereco = "Rua Modelo, 900 - Jardim Limoeiro - Serra",
                    CEP = "29000-009",
                    Bairro = "Jardim Limoeiro",
                    Cidade = "Serra",
                    UF = "ES",
                    Telefone = "(27) 5550-0800",
                    Email = "vix@empresa.example",
                    Posicao = new Position(-20.220543, -40.268240)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "POA",
                    Nome = "Porto Alegre",
                    Endereco = "Av. Exemplo, 1.000 - Cachoeirinha",
                    CEP = "94000-010",
                    Bairro = "Cachoeirinha",
                    Cidade = "Porto Alegre",
                    UF = "RS",
                    Telefone = "(51) 5550-0900",
                    Email = "poa@empresa.example",
                    Posicao = new Position(-29.895298, -51.092957)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "FOR",
                    Nome = "Fortaleza",
                    Endereco = "Rodovia Modelo, 1.100 - Messejana",
                    CEP = "60000-011",
                    Bairro = "Messejana",
                    Cidade = "Fortaleza",
                    UF = "CE",
                    Telefone = "(85) 5550-1000",
                    Email = "for@empresa.example",
                    Posicao = new Position(-3.796685, -38.506892)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "BSB",
                    Nome = "Brasília",
                    Endereco = "Trecho Exemplo, lote 12 - Santa Maria",
                    CEP = "72000-012",
                    Bairro= "Pólo de Desenvolvimento JK",
                    Cidade = "Santa Maria",
                    UF = "DF",
                    Telefone = "(61) 5550-1100",
                    Email = "bsb@empresa.example",
                    Posicao = new Position(-16.019098, -47.862491)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "BEL",
                    Nome = "Belém",
                    Endereco = "Rodovia Fictícia, km 13, Canutama, Benevides",
                    CEP = "68000-013",
                    Bairro = "Canutama",
                    Cidade = "Benevides",
                    UF = "PA",
                    Telefone = "(91) 5550-1200",
                    Email = "bel@empresa.example",
                    Posicao = new Position(-1.364355, -48.270249)
                });
                // In this entry and the next, CEP and Bairro are empty strings and UF holds a
                // regional name rather than the two-letter form used above, so code reading these
                // fields can't assume that form.
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "BOG",
                    Nome = "Colombia",
                    Endereco = "Km 14 vía Ejemplo – Parque Industrial Modelo – Bodega 14",
                    CEP = "",
                    Bairro = "",
                    Cidade = "Funza",
                    UF = "Cundinamarca",
                    Telefone = "57 300 000-0000/57 300 000-0001",
                    Email = "sac@empresa.example",
                    Posicao = new Position(4.7399634, -74.1794096)
                });
                UnidadeLista.Add(new Unidade
                {
                    Codigo = "ASU",
                    Nome = "Paraguay",
                    Endereco = "Ruta Ejemplo 150 - Assunção",
                    CEP = "",
                    Bairro = "",
                    Cidade = "Luque",
                    UF = "Central",
                    Telefone = "+ 595 (21) 000 000/+ 595 (0981) 000 000",
                    Email = "sac@empresa.example",
                    Posicao = new Position(-25.1183434, -57.4295851)
                });
                // Assigning only after every Add means the static field is either null or the
                // complete list, never half filled. If an Add threw, the field would stay null and
                // the next constructor would try again.
                UnidadeViewModel.UnidadeLista = UnidadeLista;
            }
        }

        /// <summary>
        /// Looks up a unit by either its Nome or its Codigo, so "RIO" and "Rio de Janeiro" both
        /// return the first entry. The comparison is exact and case-sensitive, so "rio" or null
        /// matches nothing and the method returns null.
        /// </summary>
        public Unidade RetornaUnidade(string nome)
        {
            return UnidadeLista.Find(p => p.Nome == nome || p.Codigo == nome);
        }

        /// <summary>
        /// Returns the Nome of every entry in list order, fifteen names with the current data.
        /// Distinct would drop a repeated name, though none repeats now.
        /// </summary>
        public List<string> UnidadesNomesLista()
        {
            List<string> unidadeNomes = new List<string>();

            foreach (var u in UnidadeLista)
            {
                unidadeNomes.Add(u.Nome);
            }

            return unidadeNomes.Distinct().ToList();
        }

        /// <summary>
        /// Works like UnidadesNomesLista but skips the entry whose Codigo is MTZ, which gives
        /// fourteen names with the current data.
        /// </summary>
        public List<string> UnidadesNomesListaContatos()
        {
            List<string> unidadeNomes = new List<string>();

            foreach (var u in UnidadeLista)
            {
                if(u.Codigo != "MTZ")
                    unidadeNomes.Add(u.Nome);
            }

            return unidadeNomes.Distinct().ToList();
        }
    }
}
