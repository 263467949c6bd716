/*
 * Drives the site over HTTP for page tests. Abrir, or a click, stores the answered page in Html
 * and its final address in Endereco. The next click builds its form from that stored Html, so
 * calls must follow the page order a user would take. One HttpClient and one cookie container span
 * all requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace WakeMeUp.Tests
{
    /// <summary>
    /// A client that acts as a browser does on these pages: it keeps cookies, follows redirects, and posts a
    /// page's form back with its hidden fields (view state, event validation), the values of its inputs and
    /// the button or link that was clicked. Fields are named by control ID.
    /// </summary>
    public class Navegador
    {
        private readonly HttpClient http;
        private readonly CookieContainer cookies = new CookieContainer();

        public Navegador(string raiz)
        {
            // The handler shares the cookie container so EsquecerSessao can expire a cookie. Page
            // names given to Abrir resolve against the site root.
            http = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri(raiz), Timeout = TimeSpan.FromMinutes(3) };
        }

        public string Html { get; private set; }
        public Uri Endereco { get; private set; }
        /// <summary>
        /// The path of Endereco without its leading slash, so /Perfil.aspx gives Perfil.aspx.
        /// </summary>
        public string Pagina { get { return Endereco.AbsolutePath.TrimStart('/'); } }

        public void Abrir(string pagina)
        {
            Guardar(http.GetAsync(pagina).Result);
        }

        public byte[] Baixar(string endereco)
        {
            return http.GetByteArrayAsync(new Uri(Endereco, endereco)).Result;
        }

        /// <summary>Drops the session cookie, as when the session has expired; the login cookie stays.</summary>
        public void EsquecerSessao()
        {
            cookies.GetCookies(http.BaseAddress)["ASP.NET_SessionId"].Expired = true;
        }

        public string Valor(string id)
        {
            // WebForms prefixes control IDs with their containers, so an input matches when its id
            // ends with an underscore plus the given ID. The first such input that has a value
            // wins; with none, the result is null.
            return Inputs().Where(a => a["id"].EndsWith("_" + id) && a.ContainsKey("value")).Select(a => a["value"]).FirstOrDefault();
        }

        /// <summary>Clicks the button <paramref name="botao"/> after filling in the fields given as pairs of ID and value.</summary>
        public void Clicar(string botao, params string[] campos)
        {
            Enviar(botao, null, null, campos);
        }

        public void Clicar(string botao, string arquivoId, byte[] arquivo, params string[] campos)
        {
            Enviar(botao, arquivoId, arquivo, campos);
        }

        /// <summary>Clicks a LinkButton, which posts the form back through __doPostBack.</summary>
        public void Link(string id)
        {
            // Pulls the postback target out of the link's href, where the quotes are HTML-encoded
            // as &#39;. An unmatched ID yields an empty target.
            string alvo = Regex.Match(Html, "id=\"[^\"]*_" + id + "\" href=\"javascript:__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value;
            Enviar(null, null, null, new[] { "__EVENTTARGET", alvo });
        }

        private void Enviar(string botao, string arquivoId, byte[] arquivo, string[] campos)
        {
            var valores = new List<KeyValuePair<string, string>>();
            // Maps an input id to its pair index in campos, or to -1. For example, campos
            // {"TextBoxLogin","ana","TextBoxSenha","x"} and id ctl00_TextBoxSenha give 1, so the
            // value posted is campos[3].
            Func<string, int> campo = id => Enumerable.Range(0, campos.Length / 2).Where(k => id == campos[2 * k] || id.EndsWith("_" + campos[2 * k])).DefaultIfEmpty(-1).First();
            List<Dictionary<string, string>> inputs = Inputs();
            // These are the radio groups in which a button was named in campos, so that their
            // prechecked button is not sent as well.
            var gruposEscolhidos = inputs.Where(a => a["type"] == "radio" && campo(a["id"]) >= 0).Select(a => a["name"]).ToList();
            foreach (Dictionary<string, string> a in inputs)
            {
                int i = campo(a["id"]);
                string valor = a.ContainsKey("value") ? a["value"] : "";
                // Submit and file inputs are posted only when their id matches botao, as a browser
                // sends only the clicked button.
                if (a["type"] == "submit" || a["type"] == "file")
                {
                    if (botao != null && (a["id"] == botao || a["id"].EndsWith("_" + botao)))
                        valores.Add(new KeyValuePair<string, string>(a["name"], valor));
                }
                else if (a["type"] == "radio" || a["type"] == "checkbox")
                {
                    // && binds tighter than ||: a box is sent when it is named in campos, or when
                    // it is prechecked and its group has no named choice. A box without a value
                    // attribute is sent as on.
                    if (i >= 0 || a.ContainsKey("checked") && !gruposEscolhidos.Contains(a["name"]))
                        valores.Add(new KeyValuePair<string, string>(a["name"], a.ContainsKey("value") ? valor : "on"));
                }
                else
                    valores.Add(new KeyValuePair<string, string>(a["name"], i >= 0 ? campos[2 * i + 1] : valor));
            }
            // Each select posts the value given in campos, else its selected option, else its
            // first option, as a browser would.
            foreach (Match select in Regex.Matches(Html, "<select name=\"([^\"]+)\" id=\"([^\"]+)\">(.*?)</select>", RegexOptions.Singleline))
            {
                int i = campo(select.Groups[2].Value);
                Match opcao = Regex.Match(select.Groups[3].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!opcao.Success) opcao = Regex.Match(select.Groups[3].Value, "<option[^>]* value=\"([^\"]*)\"");
                valores.Add(new KeyValuePair<string, string>(select.Groups[1].Value, i >= 0 ? campos[2 * i + 1] : WebUtility.HtmlDecode(opcao.Groups[1].Value)));
            }

            // The form action is HTML-encoded in the page, so it is decoded before being resolved
            // against the current address.
            string acao = WebUtility.HtmlDecode(Regex.Match(Html, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
            HttpContent conteudo;
            if (arquivo == null)
                conteudo = new FormUrlEncodedContent(valores);
            else
            {
                // An upload needs multipart: every field becomes a part with a quoted name, then
                // the bytes go under the file input's name with a fixed file name.
                var multipart = new MultipartFormDataContent();
                foreach (KeyValuePair<string, string> v in valores)
                    multipart.Add(new StringContent(v.Value), "\"" + v.Key + "\"");
                string nome = inputs.First(a => a["type"] == "file" && a["id"].EndsWith("_" + arquivoId))["name"];
                multipart.Add(new ByteArrayContent(arquivo), "\"" + nome + "\"", "\"foto.jpg\"");
                conteudo = multipart;
            }
            Guardar(http.PostAsync(new Uri(Endereco, acao), conteudo).Result);
        }

        /// <summary>The page's named inputs, each with its attributes; id and type are always there.</summary>
        private List<Dictionary<string, string>> Inputs()
        {
            // Inputs without a name are never posted, so they are dropped. Id and type get
            // defaults below so later lookups never miss the key.
            List<Dictionary<string, string>> inputs = Regex.Matches(Html, "<input ([^>]*)>").Cast<Match>()
                .Select(m => Atributos(m.Groups[1].Value)).Where(a => a.ContainsKey("name")).ToList();
            foreach (Dictionary<string, string> a in inputs)
            {
                a["id"] = a.ContainsKey("id") ? a["id"] : "";
                a["type"] = a.ContainsKey("type") ? a["type"] : "text";
            }
            return inputs;
        }

        private static Dictionary<string, string> Atributos(string texto)
        {
            return Regex.Matches(texto, "([\\w-]+)=\"([^\"]*)\"").Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        }

        private void Guardar(HttpResponseMessage resposta)
        {
            // Html and Endereco are stored before the status check, so after a failure they still
            // hold the error page. Endereco is the URI reached after any redirects.
            Html = resposta.Content.ReadAsStringAsync().Result;
            Endereco = resposta.RequestMessage.RequestUri;
            if (!resposta.IsSuccessStatusCode)
                throw new HttpRequestException((int)resposta.StatusCode + " " + Endereco + "\n" + Html);
        }
    }
}
