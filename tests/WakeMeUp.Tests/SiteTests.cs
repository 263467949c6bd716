/*
 * End-to-end tests that drive the site's pages over HTTP and then check both the rendered HTML and
 * what was stored, read back through Fachada by login. Each test starts from Cadastrar or Entrar,
 * which register a fresh user and optionally log in. The test then posts forms with Clicar, giving
 * a control id followed by field/value pairs. Gravado reads the stored Usuario directly, so
 * persistence is checked apart from the pages.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using WakeMeUp.basicas;
using WakeMeUp.fachada;
using Xunit;

namespace WakeMeUp.Tests
{
    /// <summary>
    /// Each job of the site through its pages, over HTTP from the running site (fastcgi-mono-server4 behind nginx).
    /// </summary>
    [Collection("servidores")]
    public class SiteTests
    {
        private readonly Servidores servidores;
        /// <summary>
        /// Random per instance: "s" plus 12 hex digits. Because xUnit builds a new instance per
        /// test, each test, and the extra instance made in the photo test, registers its own user.
        /// </summary>
        private readonly string login = "s" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public SiteTests(Servidores servidores)
        {
            this.servidores = servidores;
        }

        /// <summary>
        /// Registers the user with a fixed name, weight 70 and the given height, and returns the
        /// browser still on the page that the registration post produced.
        /// </summary>
        private Navegador Cadastrar(string altura = "1,70")
        {
            var navegador = new Navegador(servidores.UrlSite);
            navegador.Abrir("index.aspx");
            navegador.Clicar("ButtonCadastrar", "TextBoxNome", "Ana", "TextBoxSobrenome", "Silva", "TextBoxEmail", login + "@exemplo.com",
                "TextBoxloginCadastro", login, "TextBoxSenhaCadastro", "segredo", "TextBoxPeso", "70", "TextBoxAltura", altura);
            return navegador;
        }

        private Navegador Entrar()
        {
            Navegador navegador = Cadastrar();
            navegador.Clicar("Button1", "TextBoxLogin", login, "TextBoxSenha", "segredo");
            return navegador;
        }

        /// <summary>
        /// Bypasses the site and reads the stored user by login, so assertions see what was
        /// persisted rather than what was rendered.
        /// </summary>
        private Usuario Gravado()
        {
            Usuario usuario = new Usuario();
            usuario.Login = login;
            return Fachada.getInstacia().buscarPorLogin(usuario);
        }

        [Fact]
        public void CadastrarEEntrar_MostraOPerfilComIMCEFraseDoServico()
        {
            // A blank height must not store the user; the lookup is expected to return Id 0 for
            // this login.
            Cadastrar("");
            Assert.Equal(0, Gravado().Id);

            // Registers again with the default height 1,70 and then logs in.
            Navegador navegador = Entrar();

            Assert.Equal("Perfil.aspx", navegador.Pagina);
            Assert.Contains("Silva, Ana!", navegador.Html);
            Assert.Contains("1,7m - 70kg", navegador.Html);
            // BMI 70 / (1,70 × 1,70) = 70 / 2,89 ≈ 24,22, rendered with a comma decimal separator.
            Assert.Contains("24,22", navegador.Html);
            Assert.Contains("Parabéns! Você está em seu peso normal!", navegador.Html);
            // Requires at least one non-space character after the label, so the day's phrase must
            // not be empty.
            Assert.Matches("Motivação do dia: </span>\\s*\\S", navegador.Html);
            Assert.Contains("imagens/default.jpg", navegador.Html);
            Assert.Matches("<td>\\d+/\\d+/\\d+</td><td>70</td>", navegador.Html);

            // Registering the same login a second time must show the error and must not add a
            // second weight record.
            Assert.Contains("Login já cadastrado, escolha outro!", Cadastrar().Html);
            Assert.Single(Gravado().Peso);
        }

        [Fact]
        public void Entrar_ComSenhaErrada_MostraOErro()
        {
            Cadastrar();
            var navegador = new Navegador(servidores.UrlSite);
            navegador.Abrir("index.aspx");
            navegador.Clicar("Button1", "TextBoxLogin", login, "TextBoxSenha", "errada");

            Assert.Contains("Login ou Senha invalida, tente outra vez!", navegador.Html);
        }

        [Fact]
        public void AdicionarPeso_ApareceNoPerfilENoGrafico()
        {
            Navegador navegador = Entrar();
            // A blank new weight must add no record.
            navegador.Clicar("ButtonAlterarPeso", "TextBoxNovoPeso", "");
            Assert.Single(Gravado().Peso);

            navegador.Clicar("ButtonAlterarPeso", "TextBoxNovoPeso", "72");
            Assert.Contains("1,7m - 72kg", navegador.Html);
            // 72 / 2,89 ≈ 24,91 is still in the normal band.
            Assert.Contains("Parabéns! Você está em seu peso normal!", navegador.Html); // IMC 24,91
            navegador.Abrir("Perfil.aspx");

            Assert.Contains("1,7m - 72kg", navegador.Html);
            Assert.Contains("<td>72</td>", navegador.Html);
        }

        [Fact]
        public void EditarPerfil_MostraOPesoAtualESalvaAsMudancas()
        {
            Navegador navegador = Entrar();
            navegador.Abrir("EditarUsuario.aspx");
            Assert.Equal("70", navegador.Valor("TextBoxPeso"));
            // Saving with a blank height must keep the stored 1,7.
            navegador.Clicar("Button1", "TextBoxAltura", "");
            Assert.Equal(1.7, Gravado().Altura);

            navegador.Clicar("Button1", "TextBoxNome", "Carla", "TextBoxAltura", "1,60");
            navegador.Abrir("Perfil.aspx");

            Assert.Contains("Silva, Carla!", navegador.Html);
            // 70 / (1,60 × 1,60) = 70 / 2,56 ≈ 27,34 is in the overweight band.
            Assert.Contains("Atenção! Você está acima de seu peso ideal(sobrepeso)", navegador.Html);
            Assert.Equal("Carla", Gravado().Nome);
        }

        [Fact]
        public void EnviarFoto_NaEdicao_EServidaASeuUsuarioEmCadaPagina()
        {
            // Fixed seeds give two distinct, repeatable 12000-byte payloads.
            byte[] foto = new byte[12000], outraFoto = new byte[12000];
            new Random(3).NextBytes(foto);
            new Random(4).NextBytes(outraFoto);
            // The second instance has its own login, so two users upload different photos.
            Navegador navegador = Entrar(), outro = new SiteTests(servidores).Entrar();
            navegador.Abrir("EditarUsuario.aspx");
            navegador.Clicar("Button1", "FileUpload1", foto);
            outro.Abrir("EditarUsuario.aspx");
            outro.Clicar("Button1", "FileUpload1", outraFoto);

            foreach (string pagina in new[] { "Perfil.aspx", "Atividades.aspx", "Dieta.aspx" })
            {
                navegador.Abrir(pagina);
                outro.Abrir(pagina);
                // On every page, the first user's image link must download to that user's bytes,
                // even though the other user uploaded and opened the same page just before.
                string imagem = Regex.Match(navegador.Html, "src=\"([^\"]*imagemUsuario\\d*.jpg)\"").Groups[1].Value;
                Assert.Equal(foto, navegador.Baixar(imagem));
            }
        }

        [Fact]
        public void Atividades_SomaAsCaloriasESalvaOTotal()
        {
            Navegador navegador = Entrar();
            navegador.Abrir("Atividades.aspx");
            navegador.Clicar("ButtonAdicionar", "DropDownListAtividades", "Caminhada", "DropDownListIntensidade", "Baixa", "TextBoxDuracao", "10");
            navegador.Clicar("ButtonAdicionar", "DropDownListAtividades", "Futebol", "DropDownListIntensidade", "Alta", "TextBoxDuracao", "10");
            // A blank duration must leave the list and the running total unchanged.
            navegador.Clicar("ButtonAdicionar", "TextBoxDuracao", "");

            Assert.Equal("244,4", navegador.Valor("TextBoxConsumo"));
            Assert.Contains("<td>Caminhada</td>", navegador.Html);
            Assert.Contains("<td>Futebol</td>", navegador.Html);

            navegador.Clicar("Button1");
            // Intensity is stored as 0 for Baixa and 2 for Alta. The stored calories of 36 and 208
            // are checked apart from the on-page total of 244,4.
            Assert.Equal(new[] { "Caminhada 10 0 36", "Futebol 10 2 208" },
                Gravado().Atividade.Select(a => a.Tipo + " " + a.Duracao + " " + a.Intensidade + " " + a.Calorias));
        }

        [Fact]
        public void Dieta_SomaAsCaloriasESalvaARefeicao()
        {
            Navegador navegador = Entrar();
            navegador.Abrir("Dieta.aspx");
            navegador.Clicar("Button1", "DropDownList1", "Feijão", "TextBox1", "2");
            navegador.Clicar("Button1", "DropDownList1", "Arroz", "TextBox1", "3");
            // A blank quantity must not change the running total of 97.
            navegador.Clicar("Button1", "TextBox1", "");

            Assert.Equal("97", navegador.Valor("TextBoxConsumo"));
            Assert.Contains("<td>Arroz</td>", navegador.Html);

            navegador.Clicar("ButtonAdicionarCardapio");
            // Saving the menu stores exactly one meal whose calories equal the page total.
            Assert.Equal(97, Assert.Single(Gravado().Refeicao).Calorias);
        }

        [Fact]
        public void Navegacao_LinksDaPaginaDoMasterEFechar()
        {
            Navegador navegador = Entrar();
            navegador.Link("LinkButton4");
            Assert.Equal("Recados.aspx", navegador.Pagina);
            navegador.Link("LinkButtonExercicios");
            Assert.Equal("Atividades.aspx", navegador.Pagina);
            navegador.Abrir("Default.aspx");
            // From Default.aspx, a logged-in user's Button1 post leads to the profile.
            navegador.Clicar("Button1");
            Assert.Equal("Perfil.aspx", navegador.Pagina);
        }

        [Fact]
        public void SessaoExpirada_PaginasVoltamAoLogin()
        {
            Navegador navegador = Entrar();
            navegador.Abrir("Atividades.aspx");
            navegador.EsquecerSessao();
            // After the session is dropped, a postback on Atividades must send the browser to the
            // login page instead of running.
            navegador.Clicar("Button1");
            Assert.Equal("index.aspx", navegador.Pagina);

            foreach (string pagina in new[] { "Perfil.aspx", "Dieta.aspx", "EditarUsuario.aspx" })
            {
                navegador.Abrir(pagina);
                Assert.Equal("index.aspx", navegador.Pagina);
            }
        }

        [Fact]
        public void Sair_VoltaAoLoginEFechaOPerfil()
        {
            Navegador navegador = Entrar();
            navegador.Link("LinkButtonSair");
            Assert.Equal("index.aspx", navegador.Pagina);

            // After logging out, the profile must no longer open and must redirect to login.
            navegador.Abrir("Perfil.aspx");
            Assert.Equal("index.aspx", navegador.Pagina);
        }
    }
}
