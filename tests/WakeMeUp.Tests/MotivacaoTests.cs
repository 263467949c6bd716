/*
 * Checks the SOAP proxy against the service's own source. Phrases are pulled from the frase
 * assignments in Service1.asmx.cs, 31 of them are expected, and the proxy's answer must be one of
 * them.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WakeMeUp.Tests
{
    [Collection("servidores")]
    public class MotivacaoTests
    {
        public MotivacaoTests(Servidores servidores) { }

        [Fact]
        public void GerarMotivacao_PeloProxyComoOPerfil_DevolveUmaDasFrasesDoServico()
        {
            string fonte = File.ReadAllText(Path.Combine(Servidores.Raiz, "ServicoMotivacao", "Service1.asmx.cs"));
            var frases = Regex.Matches(fonte, "frase\\s*=\\s*\"(.+)\";").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(31, frases.Count);

            string frase = new WakeMeUp.motivacao.Service1().GerarMotivacao();

            Assert.Contains(frase, frases);
        }
    }
}
