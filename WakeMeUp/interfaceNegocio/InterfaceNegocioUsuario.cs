/*
 * Contract for user business operations. For each item kind (Atividade, Mensagem, Meta, Peso,
 * Refeicao, motivator links, Foto) it pairs an add method taking the item and a user, a remove
 * method taking the item alone, and a buscar method returning that user's list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WakeMeUp.basicas;

namespace WakeMeUp.interfaceNegocio
{
    public interface InterfaceNegocioUsuario
    {
        /// <summary>
        /// Write operations return Boolean, while the repository contract declares the same
        /// operations as void.
        /// </summary>
        Boolean cadastrar(Usuario usuario);
        Boolean editar(Usuario usuario);
        Boolean remover(Usuario usuario);
        Usuario buscarPorLogin(Usuario usuario);
        Boolean adicionarAtividade(Atividade atividade, Usuario usuario);
        Boolean removerAtividade(Atividade atividade);
        List<Atividade> buscarAtividades(Usuario usuario);
        Boolean adicionarMensagem(Mensagem mensagem, Usuario usuario);
        Boolean removerMensagem(Mensagem mensagem);
        List<Mensagem> buscarMensagens(Usuario usuario);
        Boolean adicionarMeta(Meta meta, Usuario usuario);
        Boolean removerMeta(Meta meta);
        List<Meta> buscarMetas(Usuario usuario);
        Boolean adicionarPeso(Peso peso, Usuario usuario);
        Boolean removerPeso(Peso peso);
        List<Peso> buscarPesos(Usuario usuario);
        Boolean adicionarRefeicao(Refeicao refeicao, Usuario usuario);
        Boolean removerRefeicao(Refeicao refeicao);
        List<Refeicao> buscarRefeicao(Usuario usuario);
        /// <summary>
        /// A motivator link joins two Usuario objects, so removing it needs both ends.
        /// </summary>
        Boolean adicionarMotivador(Usuario motivador, Usuario motivado);
        Boolean removerMotivador(Usuario motivador, Usuario motivado);
        List<Usuario> buscarTodosMotivadores(Usuario motivado);
        /// <summary>
        /// The user is the first parameter here, unlike every other add method.
        /// </summary>
        Boolean adicionarFoto(Usuario usuario, Foto foto);
        Boolean removerFoto(Foto foto);
        List<Foto> buscarFotos(Usuario usuario);
    }
}
