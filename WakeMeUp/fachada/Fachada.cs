/*
 * Passes each request unchanged to a single NegocioUsuario and returns whatever that call returns.
 * The NegocioUsuario is created in the constructor, so each Fachada instance owns its own business
 * object. Callers normally share one Fachada through getInstacia, which keeps it in the static
 * instancia field. Nothing here validates arguments, catches exceptions or converts results.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WakeMeUp.negocio;
using WakeMeUp.basicas;
using WakeMeUp.interfaceNegocio;

namespace WakeMeUp.fachada
{
    /// <summary>
    /// Esta classe é responsável por receber as requisições da camada de interface e distribui-las para camada
    /// de negócio, esta classe utiliza o padrão singleton através do método getInstacia.
    /// </summary>
    public class Fachada
    {
        /// <summary>
        /// The only collaborator: every public method delegates to it, so changing this object
        /// changes the behaviour of the whole class.
        /// </summary>
        private NegocioUsuario negocioUsuario;
        /// <summary>
        /// Holds the shared instance after the first getInstacia call; because it is public, code
        /// that assigns it also changes what getInstacia hands out later.
        /// </summary>
        public static Fachada instancia;

        /// <summary>
        /// The constructor is public, so new Fachada() gives an instance apart from the shared one,
        /// with its own NegocioUsuario.
        /// </summary>
        public Fachada()
        {
            this.negocioUsuario = new NegocioUsuario();
        }

        /// <summary>
        /// The first call finds instancia null and builds one; later calls return that same object
        /// until instancia is set again.
        /// </summary>
        public static Fachada getInstacia()
        {
            if (instancia == null)
            {
                instancia = new Fachada();
            }
            return instancia;
        }

        /// <summary>
        /// Each Boolean result comes straight from the matching NegocioUsuario method, which
        /// decides what true and false mean.
        /// </summary>
        public Boolean cadastrar(Usuario usuario)
        {
            return this.negocioUsuario.cadastrar(usuario);
        }

        public Boolean editar(Usuario usuario)
        {
            return this.negocioUsuario.editar(usuario);
        }

        public Boolean remover(Usuario usuario)
        {
            return this.negocioUsuario.remover(usuario);
        }

        /// <summary>
        /// Add methods take the item and the owning user, while remove methods take only the item,
        /// so the item itself must identify what is deleted.
        /// </summary>
        public Boolean adicionarAtividade(Atividade atividade, Usuario usuario)
        {
            return this.negocioUsuario.adicionarAtividade(atividade, usuario);
        }

        public Boolean removerAtividade(Atividade atividade)
        {
            return this.negocioUsuario.removerAtividade(atividade);
        }

        public Boolean adicionarMensagem(Mensagem mensagem, Usuario usuario)
        {
            return this.negocioUsuario.adicionarMensagem(mensagem, usuario);
        }

        public Boolean removerMensagem(Mensagem mensagem)
        {
            return this.negocioUsuario.removerMensagem(mensagem);
        }

        public Boolean adicionarMeta(Meta meta, Usuario usuario)
        {
            return this.negocioUsuario.adicionarMeta(meta, usuario);
        }

        public Boolean removerMeta(Meta meta)
        {
            return this.negocioUsuario.removerMeta(meta);
        }

        public Boolean adicionarPeso(Peso peso, Usuario usuario)
        {
            return this.negocioUsuario.adicionarPeso(peso, usuario);
        }

        public Boolean removerPeso(Peso peso)
        {
            return this.negocioUsuario.removerPeso(peso);
        }

        public Boolean adicionarRefeicao(Refeicao refeicao, Usuario usuario)
        {
            return this.negocioUsuario.adicionarRefeicao(refeicao, usuario);
        }

        public Boolean removerRefeicao(Refeicao refeicao)
        {
            return this.negocioUsuario.removerRefeicao(refeicao);
        }

        /// <summary>
        /// The arguments keep their order when passed on, motivador first and motivado second, so
        /// swapping them links the users the other way round.
        /// </summary>
        public Boolean adicionarMotivador(Usuario motivador, Usuario motivado)
        {
            return this.negocioUsuario.adicionarMotivador(motivador, motivado);
        }

        public Boolean removerMotivador(Usuario motivador, Usuario motivado)
        {
            return this.negocioUsuario.removerMotivador(motivador, motivado);
        }

        /// <summary>
        /// Here the user comes before the item, the reverse of the other add methods.
        /// </summary>
        public Boolean adicionarFoto(Usuario usuario, Foto foto)
        {
            return this.negocioUsuario.adicionarFoto(usuario, foto);
        }

        public Boolean removerFoto(Foto foto)
        {
            return this.negocioUsuario.removerFoto(foto);
        }

        /// <summary>
        /// Takes a whole Usuario rather than a login value; which of its fields drive the lookup is
        /// left to NegocioUsuario.
        /// </summary>
        public Usuario buscarPorLogin(Usuario usuario)
        {
            return this.negocioUsuario.buscarPorLogin(usuario);
        }

        /// <summary>
        /// The list NegocioUsuario returns is handed back as the same reference, without filtering.
        /// </summary>
        public List<Atividade> buscarAtividades(Usuario usuario)
        {
            return this.negocioUsuario.buscarAtividades(usuario);
        }

        public List<Mensagem> buscarMensagens(Usuario usuario)
        {
            return this.negocioUsuario.buscarMensagens(usuario);
        }

        public List<Meta> buscarMetas(Usuario usuario)
        {
            return this.negocioUsuario.buscarMetas(usuario);
        }

        public List<Peso> buscarPesos(Usuario usuario)
        {
            return this.negocioUsuario.buscarPesos(usuario);
        }

        /// <summary>
        /// Despite its singular name, this returns a list of Refeicao for the user.
        /// </summary>
        public List<Refeicao> buscarRefeicao(Usuario usuario)
        {
            return this.negocioUsuario.buscarRefeicao(usuario);
        }

        /// <summary>
        /// Takes the motivado and returns the users linked to it as motivadores.
        /// </summary>
        public List<Usuario> buscarTodosMotivadores(Usuario motivado)
        {
            return this.negocioUsuario.buscarTodosMotivadores(motivado);
        }

        public List<Foto> buscarFotos(Usuario usuario)
        {
            return this.negocioUsuario.buscarFotos(usuario);
        }
    }
}
