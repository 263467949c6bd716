/*
 * Exercises Fachada end to end for users, weights, activities, messages, goals, meals, photos and
 * motivator links. Each test signs up a fresh user, so tests never share rows. Most tests add a
 * record, read it back with Assert.Single, compare it field by field, remove it and check that the
 * list is empty. The last two tests cover concurrent calls and the exception each entry point
 * throws on a null argument.
 */
using System;
using System.Threading.Tasks;
using WakeMeUp.basicas;
using WakeMeUp.exceptions;
using WakeMeUp.fachada;
using Xunit;

namespace WakeMeUp.Tests
{
    /// <summary>
    /// Each kind of record through Fachada, as the pages call it, down to the SQL Server stand-in and back.
    /// </summary>
    [Collection("servidores")]
    public class FachadaTests
    {
        /// <summary>
        /// Fachada comes from its static accessor, so every test and every parallel thread here
        /// works through the same instance.
        /// </summary>
        private readonly Fachada fachada = Fachada.getInstacia();
        /// <summary>
        /// One fixed date is reused in every record, so read-back dates can be compared for exact
        /// equality.
        /// </summary>
        private readonly DateTime data = new DateTime(2026, 12, 1);

        /// <summary>
        /// Taking the fixture makes the servers start, and this process's connection string be
        /// rewritten, before any test body runs.
        /// </summary>
        public FachadaTests(Servidores servidores) { }

        /// <summary>
        /// Looks a user up by login only. For an unknown login, the returned user has Id 0, which
        /// the removal test relies on.
        /// </summary>
        private Usuario Buscar(string login)
        {
            Usuario usuario = new Usuario();
            usuario.Login = login;
            return fachada.buscarPorLogin(usuario);
        }

        private Usuario Cadastrar()
        {
            // The letter u plus the first 12 hex digits of a new GUID, for example u3f2a9c01b7e4,
            // gives each call its own login and e-mail.
            string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 12);
            fachada.cadastrar(new Usuario("Ana", "Souza", login + "@exemplo.com", login, "segredo", 0, 1.65, new DateTime(1990, 3, 4)));
            // The object passed to cadastrar carries no Id, so the user is read back to get the Id
            // the database assigned.
            return Buscar(login);
        }

        [Fact]
        public void Usuario_CadastrarBuscarEditarRemover()
        {
            Usuario usuario = Cadastrar();
            Assert.True(usuario.Id > 0);
            // Packing expected and actual fields into arrays compares them all in one assertion,
            // including the boxed int Sexo and double Altura.
            Assert.Equal(new object[] { "Ana", "Souza", usuario.Login + "@exemplo.com", "segredo", 0, 1.65, new DateTime(1990, 3, 4) },
                new object[] { usuario.Nome, usuario.Sobrenome, usuario.Email, usuario.Senha, usuario.Sexo, usuario.Altura, usuario.Nascimento });
            Assert.Empty(usuario.Peso);

            usuario.Nome = "Beatriz";
            usuario.Altura = 1.7;
            fachada.editar(usuario);
            Usuario editado = Buscar(usuario.Login);
            Assert.Equal("Beatriz", editado.Nome);
            Assert.Equal(1.7, editado.Altura);

            // A weight is added before removal, so the check below shows that removing a user also
            // removes that user's weights.
            fachada.adicionarPeso(new Peso(60, data), usuario);
            fachada.remover(usuario);
            Assert.Equal(0, Buscar(usuario.Login).Id);
            Assert.Empty(fachada.buscarPesos(usuario));
        }

        [Fact]
        public void Atividade_AdicionarBuscarRemover()
        {
            Usuario usuario = Cadastrar();
            fachada.adicionarAtividade(new Atividade("Caminhada", 30, 2, 150, data), usuario);

            Atividade lida = Assert.Single(fachada.buscarAtividades(usuario));
            Assert.Equal(new object[] { "Caminhada", 30, 2, 150, data }, new object[] { lida.Tipo, lida.Duracao, lida.Intensidade, lida.Calorias, lida.Data });

            fachada.removerAtividade(lida);
            Assert.Empty(fachada.buscarAtividades(usuario));
        }

        [Fact]
        public void Mensagem_AdicionarBuscarRemover()
        {
            // There are two users: the message belongs to the first and names the second as sender
            // by Id.
            Usuario usuario = Cadastrar(), remetente = Cadastrar();
            Mensagem mensagem = new Mensagem();
            mensagem.Texto = "Força!";
            mensagem.Remetente = remetente.Id;
            mensagem.Data = data;
            fachada.adicionarMensagem(mensagem, usuario);

            Mensagem lida = Assert.Single(fachada.buscarMensagens(usuario));
            Assert.Equal(new object[] { "Força!", remetente.Id, data }, new object[] { lida.Texto, lida.Remetente, lida.Data });

            fachada.removerMensagem(lida);
            Assert.Empty(fachada.buscarMensagens(usuario));
        }

        [Fact]
        public void Meta_AdicionarBuscarRemover()
        {
            Usuario usuario = Cadastrar();
            fachada.adicionarMeta(new Meta("Perder 5 kg", data, "3x por semana"), usuario);

            Meta lida = Assert.Single(fachada.buscarMetas(usuario));
            Assert.Equal(new object[] { "Perder 5 kg", data, "3x por semana" }, new object[] { lida.Descricao, lida.Data, lida.Ficha });

            fachada.removerMeta(lida);
            Assert.Empty(fachada.buscarMetas(usuario));
        }

        [Fact]
        public void Peso_AdicionarBuscarRemover()
        {
            Usuario usuario = Cadastrar();
            fachada.adicionarPeso(new Peso(70.5, data), usuario);

            Peso lido = Assert.Single(fachada.buscarPesos(usuario));
            Assert.Equal(70.5, lido.Kilogramas);
            Assert.Equal(data, lido.Data);

            fachada.removerPeso(lido);
            Assert.Empty(fachada.buscarPesos(usuario));
        }

        [Fact]
        public void Refeicao_AdicionarBuscarRemover()
        {
            Usuario usuario = Cadastrar();
            fachada.adicionarRefeicao(new Refeicao(data, "Almoço", 700, "arroz e feijão", "proteínas", "prato feito"), usuario);

            Refeicao lida = Assert.Single(fachada.buscarRefeicao(usuario));
            Assert.Equal(new object[] { data, "Almoço", 700, "arroz e feijão", "proteínas", "prato feito" },
                new object[] { lida.Data, lida.Tipo, lida.Calorias, lida.Descricao, lida.infoNutricionais, lida.Nome });

            fachada.removerRefeicao(lida);
            Assert.Empty(fachada.buscarRefeicao(usuario));
        }

        [Fact]
        public void Foto_MaiorQue8000Bytes_AdicionarBuscarRemover()
        {
            Usuario usuario = Cadastrar();
            // 20000 bytes from a seeded Random are the same on every run and exceed the 8000 bytes
            // in the test name. Assert.Equal on the arrays then checks that every byte survived
            // the round trip.
            byte[] imagem = new byte[20000];
            new Random(7).NextBytes(imagem);
            fachada.adicionarFoto(usuario, new Foto("perfil", imagem));

            Foto lida = Assert.Single(fachada.buscarFotos(usuario));
            Assert.Equal("perfil", lida.Descricao);
            Assert.Equal(imagem, lida.Imagem);

            fachada.removerFoto(lida);
            Assert.Empty(fachada.buscarFotos(usuario));
        }

        [Fact]
        public void Motivador_AdicionarBuscarRemover()
        {
            Usuario motivado = Cadastrar(), motivador = Cadastrar();
            // The first argument is the motivator and the second is the user being motivated.
            fachada.adicionarMotivador(motivador, motivado);

            Usuario lido = Assert.Single(fachada.buscarTodosMotivadores(motivado));
            Assert.Equal(motivador.Id, lido.Id);
            Assert.Equal("Ana", lido.Nome);

            fachada.removerMotivador(motivador, motivado);
            Assert.Empty(fachada.buscarTodosMotivadores(motivado));

            // Re-adding the link and then deleting the motivator's account must leave the
            // motivated user with no motivators.
            fachada.adicionarMotivador(motivador, motivado);
            fachada.remover(motivador);
            Assert.Empty(fachada.buscarTodosMotivadores(motivado));
        }

        [Fact]
        public void Consultas_AoMesmoTempo_CadaUmaComSuaConexao()
        {
            Usuario usuario = Cadastrar();
            // 40 concurrent iterations each insert an activity and look the user up. The final
            // count of exactly 40 shows that no insert was lost.
            Parallel.For(0, 40, i =>
            {
                fachada.adicionarAtividade(new Atividade("Corrida", 20, 1, 200, data), usuario);
                Assert.Equal(usuario.Id, Buscar(usuario.Login).Id);
            });
            Assert.Equal(40, fachada.buscarAtividades(usuario).Count);
        }

        [Fact]
        public void NegocioUsuario_ArgumentoNulo_DisparaSuaExcecao()
        {
            // A non-null user with Id 0 makes each call below fail on its other argument, the null
            // one.
            Usuario usuario = new Usuario();
            // Each entry point throws the exception of the type its null argument has. For
            // example, adicionarAtividade(null, usuario) throws AtividadeInvalidaException, while
            // adicionarAtividade(new Atividade(), null) throws UsuarioInvalidoException.
            Assert.Throws<UsuarioInvalidoException>(() => fachada.cadastrar(null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.editar(null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.remover(null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.buscarPorLogin(null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.buscarPesos(null));
            Assert.Throws<AtividadeInvalidaException>(() => fachada.adicionarAtividade(null, usuario));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.adicionarAtividade(new Atividade(), null));
            Assert.Throws<AtividadeInvalidaException>(() => fachada.removerAtividade(null));
            Assert.Throws<MensagemInvalidaException>(() => fachada.adicionarMensagem(null, usuario));
            Assert.Throws<MensagemInvalidaException>(() => fachada.removerMensagem(null));
            Assert.Throws<MetaInvalidaException>(() => fachada.adicionarMeta(null, usuario));
            Assert.Throws<MetaInvalidaException>(() => fachada.removerMeta(null));
            Assert.Throws<RefeicaoInvalidaException>(() => fachada.adicionarRefeicao(null, usuario));
            Assert.Throws<RefeicaoInvalidaException>(() => fachada.removerRefeicao(null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.adicionarMotivador(null, usuario));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.removerMotivador(usuario, null));
            Assert.Throws<UsuarioInvalidoException>(() => fachada.adicionarFoto(null, new Foto()));
            Assert.Throws<FotoInvalidaException>(() => fachada.adicionarFoto(usuario, null));
            Assert.Throws<FotoInvalidaException>(() => fachada.removerFoto(null));
        }
    }
}
