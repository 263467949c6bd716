/*
 * Persistence contract with the same operations as the business contract, except that every write
 * returns void. A write can therefore report failure only by throwing. Lookups return a Usuario or
 * typed lists.
 */
using System.Collections.Generic;
using System.Web;
using WakeMeUp.basicas;

namespace WakeMeUp.interfaceRepositorio
{
    public interface InterfaceRepUsuario
    {
        void cadastrar(Usuario usuario);
        void editar(Usuario usuario);
        void remover(Usuario usuario);
        /// <summary>
        /// The argument is a Usuario rather than a login value; the implementation decides which of
        /// its fields to match on.
        /// </summary>
        Usuario buscarPorLogin(Usuario usuario);
        void adicionarAtividade(Atividade atividade, Usuario usuario);
        /// <summary>
        /// Removal receives only the item, so the item must carry whatever identifies its stored
        /// record.
        /// </summary>
        void removerAtividade(Atividade atividade);
        List<Atividade> buscarAtividades(Usuario usuario);
        void adicionarMensagem(Mensagem mensagem, Usuario usuario);
        void removerMensagem(Mensagem mensagem);
        List<Mensagem> buscarMensagens(Usuario usuario);
        void adicionarMeta(Meta meta, Usuario usuario);
        void removerMeta(Meta meta);
        List<Meta> buscarMetas(Usuario usuario);
        void adicionarPeso(Peso peso, Usuario usuario);
        void removerPeso(Peso peso);
        List<Peso> buscarPesos(Usuario usuario);
        void adicionarRefeicao(Refeicao refeicao, Usuario usuario);
        void removerRefeicao(Refeicao refeicao);
        List<Refeicao> buscarRefeicao(Usuario usuario);
        /// <summary>
        /// The parameter order, motivador then motivado, decides the direction of the stored link.
        /// </summary>
        void adicionarMotivador(Usuario motivador, Usuario motivado);
        void removerMotivador(Usuario motivador, Usuario motivado);
        /// <summary>
        /// Returns the users recorded as motivadores of the given motivado.
        /// </summary>
        List<Usuario> buscarTodosMotivadores(Usuario motivado);
        void adicionarFoto(Usuario usuario, Foto foto);
        void removerFoto(Foto foto);
        List<Foto> buscarFotos(Usuario usuario);
    }
}
