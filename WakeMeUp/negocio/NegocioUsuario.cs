using System.Collections.Generic;

using WakeMeUp.interfaceNegocio;
using WakeMeUp.basicas;
using WakeMeUp.repositorio;
using WakeMeUp.exceptions;

namespace WakeMeUp.negocio
{
    /**
     *  <summary>
     *  Esta classe é utilizada para validação dos 
     *  parâmetros que são passados dentro da classe
     *  Usuario.
     *  </summary>
     */
    public class NegocioUsuario : InterfaceNegocioUsuario
    {
        // repositorio de usuario
        private RepUsuario repositorio;

        /**
         *  <summary>
         *  Construtor padrão.
         *  Inicializa o atributo repositório.
         *  </summary>
         */
        public NegocioUsuario()
        {
            // Each NegocioUsuario creates its own RepUsuario here, and every method below
            // delegates to that single instance for the life of the object. No constructor accepts
            // a repository from outside, so callers cannot substitute another one through this
            // class.
            this.repositorio = new RepUsuario();
        }

        /**
         *  <summary>
         *  Este método tem como objetivo adicionar 
         *  um usuário, verificando se o objeto usuario
         *  é nulo ou não, antes de passar as informações
         *  para o reositório.
         *  </summary>
         *  
         *  <param name="usuario">
         *  Parâmetro do tipo Usuario.
         *  Representa um usuário que será cadastrado.
         *  </param>
         *  
         *  <returns>
         *  Retorna um booleano, sendo true caso a operação tenha
         *  sido realizada com êxito e false, caso contrário. 
         *  </returns>
         *  
         *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
         *  Exceção disparada caso o parâmetro usuario que estora
         *  para esta seja nulo.
         *  </exception>
         */
        public bool cadastrar(Usuario usuario)
        {
            // Validation in this class stops at null references. The contents of usuario, such as
            // empty or out-of-range fields, are passed to the repository exactly as received.
            // Every method in this class has the same shape: a null check, one repository call,
            // then a true result.
            bool answer = false;
            //verifica se o usuario é nulo
            if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o metódo de cadastro
                this.repositorio.cadastrar(usuario);
                // Reached only after the repository call returns normally. If that call throws,
                // this line is skipped and the exception travels to the caller, so a caller sees
                // either true or an exception from this method, never false.
                answer = true;
            }

            return answer;
        }

        /**
         *  <summary>
         *  Este método tem como objetivo realizar a edição 
         *  de algum usuário no sistema, verificando se o 
         *  objeto usuario é nulo ou não, antes de passar 
         *  as informações para o reositório.
         *  </summary>
         *  
         *  <param name="usuario">
         *  Parâmetro do tipo Usuario.
         *  Representa um usuário que será editado.
         *  </param>
         *  
         *  <returns>
         *  Retorna um booleano, sendo true caso a operação tenha
         *  sido realizada com êxito e false, caso contrário. 
         *  </returns>
         *  
         *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
         *  Exceção disparada caso o parâmetro usuario que estora
         *  para esta seja nulo.
         *  </exception>
         */
        public bool editar(Usuario usuario)
        {
            bool answer = false;
            // verifica se usuario é nulo ou não
            if (usuario == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }
            else
            {
                // caso contrário, passa a informação para o repositório
                this.repositorio.editar(usuario);
                // As in cadastrar, true only means the repository call returned. Whether a
                // matching user existed to be edited is not examined here.
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  de algum usuário no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que será removido.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool remover(Usuario usuario)
        {
            // A null usuario is stopped before the repository is touched, so nothing is removed on
            // that path. For a non-null usuario, the outcome depends entirely on
            // RepUsuario.remover.
            bool answer = false;
            //verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de remoção                
                this.repositorio.remover(usuario);
                answer = true;
            }
            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a adição 
        *  de alguma atividade no sistema, verificando se o 
        *  objeto atividade é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="atividade">
        *  Parâmetro do tipo Atividade.
        *  Representa uma atividade que será adicionada.
        *  </param>
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.AtividadeInvalidaException">
        *  Exceção disparada caso o parâmetro atividade que estora
        *  para esta seja nulo.
        *  </exception>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarAtividade(Atividade atividade, Usuario usuario)
        {
            // The checks run in a fixed order, atividade first and usuario second. A call with
            // both arguments null therefore raises AtividadeInvalidaException and never
            // UsuarioInvalidoException. Both checks finish before the repository is called, so a
            // rejected call leaves the repository untouched.
            bool answer = false;
            //verifica se o atividade é nulo ou não
            if (atividade == null)
            {
                //caso seja dispara uma exceção
                throw new AtividadeInvalidaException();
            }
            else if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de adição de atividde na lista de atividades do usuario
                this.repositorio.adicionarAtividade(atividade, usuario);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  de alguma atividade no sistema, verificando se o 
        *  objeto atividade é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="atividade">
        *  Parâmetro do tipo Atividade.
        *  Representa uma atividade que será removida.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.AtividadeInvalidaException">
        *  Exceção disparada caso o parâmetro atividade que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerAtividade(Atividade atividade)
        {
            // Only the activity is passed on, with no owning user. Finding which user's list holds
            // it is left to the repository.
            bool answer = false;
            //verifica se o atividade é nulo ou não
            if (atividade == null)
            {
                //caso seja dispara uma exceção
                throw new AtividadeInvalidaException();
            }
            else
            {
                //caso contrário chama o método para remoção
                this.repositorio.removerAtividade(atividade);
                answer = true;
            }

            return answer;
        }

        /**
         *  <summary>
         *  Este método tem como objetivo realizar a adição 
         *  de alguma mensagem no sistema, verificando se o 
         *  objeto mensagem é nulo ou não, antes de passar 
         *  as informações para o reositório.
         *  </summary>
         *  
         *  <param name="mensagem">
         *  Parâmetro do tipo Mensagem.
         *  Representa uma mensagem que será adicionada.
         *  </param>
         *  <param name="usuario">
         *  Parâmetro do tipo Usuario.
         *  Representa um usuário.
         *  </param>
         *  
         *  <returns>
         *  Retorna um booleano, sendo true caso a operação tenha
         *  sido realizada com êxito e false, caso contrário. 
         *  </returns>
         *  
         *  <exception cref="WakeMeUp.exceptions.MensagemInvalidaException">
         *  Exceção disparada caso o parâmetro mensagem que estora
         *  para esta seja nulo.
         *  </exception>
         *  
         *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
         *  Exceção disparada caso o parâmetro usuario que estora
         *  para esta seja nulo.
         *  </exception>
         */
        public bool adicionarMensagem(Mensagem mensagem, Usuario usuario)
        {
            // mensagem is checked before usuario, so with both null the caller receives
            // MensagemInvalidaException. Reordering these branches would change which exception
            // callers observe.
            bool answer = false;
            //verifica se o mensagem é nulo ou não
            if (mensagem == null)
            {
                //caso seja dispara uma exceção
                throw new MensagemInvalidaException();
            }
            else if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de adição de mensagem na lista de mensagem do usuario
                this.repositorio.adicionarMensagem(mensagem, usuario);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  de alguma mensagem no sistema, verificando se o 
        *  objeto mensagem é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="mensagem">
        *  Parâmetro do tipo Mensagem.
        *  Representa uma mensagem que será removida.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.MensagemInvalidaException">
        *  Exceção disparada caso o parâmetro mensagem que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerMensagem(Mensagem mensagem)
        {
            // As in removerAtividade, removal needs no user here. The repository alone decides
            // where the message is taken from.
            bool answer = false;
            //verifica se o mensagem é nulo ou não
            if (mensagem == null)
            {
                //caso seja dispara uma exceção
                throw new MensagemInvalidaException();
            }
            else
            {
                //caso contrário chama o método para remoção
                this.repositorio.removerMensagem(mensagem);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a adição 
        *  de alguma meta no sistema, verificando se o 
        *  objeto meta é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="meta">
        *  Parâmetro do tipo Meta.
        *  Representa uma meta que será adicionada.
        *  </param>
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.MetaInvalidaException">
        *  Exceção disparada caso o parâmetro meta que estora
        *  para esta seja nulo.
        *  </exception>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarMeta(Meta meta, Usuario usuario)
        {
            // meta is checked before usuario, so with both null the caller receives
            // MetaInvalidaException. Keep this order if callers rely on the exception type.
            bool answer = false;
            //verifica se o meta é nulo ou não
            if (meta == null)
            {
                //caso seja dispara uma exceção
                throw new MetaInvalidaException();
            }
            else if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de adição de meta na lista de metas do usuario
                this.repositorio.adicionarMeta(meta, usuario);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a 
        *  remoção de alguma meta no sistema, verificando 
        *  se o objeto meta é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="meta">
        *  Parâmetro do tipo Meta.
        *  Representa uma meta que será removida.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.MetaInvalidaException">
        *  Exceção disparada caso o parâmetro meta que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerMeta(Meta meta)
        {
            // A null meta never reaches the repository. Any other value is handed over without
            // further inspection.
            bool answer = false;
            //verifica se o meta é nulo ou não
            if (meta == null)
            {
                //caso seja dispara uma exceção
                throw new MetaInvalidaException();
            }
            else
            {
                //caso contrário chama o método para remoção
                this.repositorio.removerMeta(meta);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a adição 
        *  de algum peso no sistema, verificando se o 
        *  objeto peso é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="peso">
        *  Parâmetro do tipo Peso.
        *  Representa um peso que será adicionado.
        *  </param>
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.MetaInvalidaException">
        *  Exceção disparada caso o parâmetro peso que estora
        *  para esta seja nulo.
        *  </exception>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarPeso(Peso peso, Usuario usuario)
        {
            // peso is checked before usuario, so a null usuario is reported only when peso is
            // non-null.
            bool answer = false;
            //verifica se o peso é nulo ou não
            if (peso == null)
            {
                //caso seja dispara uma exceção
                throw new MetaInvalidaException();
            }
            else if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de adição de peso na lista de pesos do usuario
                this.repositorio.adicionarPeso(peso, usuario);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a 
        *  remoção de algum peso no sistema, verificando 
        *  se o objeto peso é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="peso">
        *  Parâmetro do tipo Peso.
        *  Representa um peso que será removido.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.MetaInvalidaException">
        *  Exceção disparada caso o parâmetro peso que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerPeso(Peso peso)
        {
            bool answer = false;
            //verifica se o peso é nulo ou não
            if (peso == null)
            {
                //caso seja dispara uma exceção
                throw new MetaInvalidaException();
            }
            else
            {
                //caso contrário chama o método para remoção
                this.repositorio.removerPeso(peso);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a adição 
        *  de alguma refeicao no sistema, verificando se o 
        *  objeto refeicao é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="refeicao">
        *  Parâmetro do tipo Refeicao.
        *  Representa uma refeicao que será adicionada.
        *  </param>
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.RefeicaoInvalidaException">
        *  Exceção disparada caso o parâmetro refeicao que estora
        *  para esta seja nulo.
        *  </exception>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarRefeicao(Refeicao refeicao, Usuario usuario)
        {
            // refeicao is checked before usuario, so with both null the caller receives
            // RefeicaoInvalidaException.
            bool answer = false;
            //verifica se o refeicao é nulo ou não
            if (refeicao == null)
            {
                //caso seja dispara uma exceção
                throw new RefeicaoInvalidaException();
            }
            else if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            else
            {
                //caso contrário chama o método de adição de refeição na lista de refeição do usuario
                this.repositorio.adicionarRefeicao(refeicao, usuario);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  de alguma refeicao no sistema, verificando se o 
        *  objeto refeicao é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="refeicao">
        *  Parâmetro do tipo Refeicao.
        *  Representa uma refeicao que será removida.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.RefeicaoInvalidaException">
        *  Exceção disparada caso o parâmetro refeicao que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerRefeicao(Refeicao refeicao)
        {
            // Only the meal is passed on. Which user it belongs to is resolved by the repository.
            bool answer = false;
            //verifica se o refeicao é nulo ou não
            if (refeicao == null)
            {
                //caso seja dispara uma exceção
                throw new RefeicaoInvalidaException();
            }
            else
            {
                //caso contrário chama o método para remoção
                this.repositorio.removerRefeicao(refeicao);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a adição 
        *  do motivador no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="motivador">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que será o motivador
        *  do outro usuario.
        *  </param>
        *  
        *  <param name="motivado">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que será motivado pelo
        *  outro usuario.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarMotivador(Usuario motivador, Usuario motivado)
        {
            // Both branches below raise the same UsuarioInvalidoException, so the exception type
            // alone does not tell a caller which of the two users was null. The arguments reach
            // the repository in the order given: the first motivates, the second is motivated, and
            // swapping them names a different pair.
            bool answer = false;
            // verifica se motivador e motivado são nulos ou não
            if (motivador == null)
            {
                // caso sejam, lança uma exceção
                throw new UsuarioInvalidoException();
            }
            else if (motivado == null)
            {
                throw new UsuarioInvalidoException();
            }
            else
            {
                // caso contrário, passa a informação para o repositório
                this.repositorio.adicionarMotivador(motivador, motivado);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  do motivador no sistema, verificando se os 
        *  objetos usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="motivador">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que sera removido do 
        *  outro usuario.
        *  </param>
        *  <param name="motivado">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que sera motivado 
        *  pelo outro usuario.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerMotivador(Usuario motivador, Usuario motivado)
        {
            // The checks and their ordering match adicionarMotivador. The pair must be given in
            // the same order used when it was added, since both arguments are forwarded unchanged.
            bool answer = false;
            // verifica se o motivador e motivado é nulo ou não
            if (motivador == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }
            else if (motivado == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }
            else
            {
                // caso contrário, passa a informação para o repositório
                this.repositorio.removerMotivador(motivador, motivado);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a inserção 
        *  de uma foto no sistema, verificando se a 
        *  foto e usuário é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que inserirá a foto.
        *  </param>
        *  
        *  <param name="foto">
        *  Parâmetro do tipo Foto.
        *  Representa uma foto em um array de bytes inserida
        *  pelo usuario.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        *  
        *  <exception cref="WakeMeUp.exceptions.FotoInvalidaException">
        *  Exceção disparada caso o parâmetro foto que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool adicionarFoto(Usuario usuario, Foto foto)
        {
            // Argument order differs from the other add methods: the user comes first and the item
            // second. The null checks follow that order, so with both null the caller receives
            // UsuarioInvalidoException rather than FotoInvalidaException.
            bool answer = false;
            // verifica se usuario e a foto são nulos ou não
            if (usuario == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }
            else if (foto == null)
            {
                // Reached only when usuario is non-null and foto is null.
                throw new FotoInvalidaException();
            }
            else
            {
                // caso contrário, passa a informação para o repositório
                this.repositorio.adicionarFoto(usuario, foto);
                answer = true;
            }
            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a remoção 
        *  de uma foto no sistema, verificando se o 
        *  objeto foto é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="foto">
        *  Parâmetro do tipo Foto.
        *  Representa a foto a ser removida.
        *  </param>
        *  
        *  <returns>
        *  Retorna um booleano, sendo true caso a operação tenha
        *  sido realizada com êxito e false, caso contrário. 
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.FotoInvalidaException">
        *  Exceção disparada caso o parâmetro foto que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public bool removerFoto(Foto foto)
        {
            // Only the photo is forwarded; no user is needed to remove it at this layer.
            bool answer = false;
            // verifica se a foto é nulo ou não
            if (foto == null)
            {
                // caso seja, dispara uma excessão
                throw new FotoInvalidaException();
            }
            else
            {
                // caso contrário, passa a informação para o repositório
                this.repositorio.removerFoto(foto);
                answer = true;
            }

            return answer;
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de algum usuario no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário que será procurado.
        *  </param>
        *  
        *  <returns>
        *  Retorna o usuario do tipo usuario. Caso o usuario 
        *  não seja encontrado retorna null.  
        *  </returns>
        *  
        *   <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public Usuario buscarPorLogin(Usuario usuario)
        {
            //verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                //caso seja dispara uma exceção
                throw new UsuarioInvalidoException();
            }
            //caso contrário chama o método de busca
            return this.repositorio.buscarPorLogin(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todas as atividades no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de todas as atividades do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Atividade> buscarAtividades(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }

            // caso contrário, passa a informação para o repositório
            return this.repositorio.buscarAtividades(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todas as mensagens no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de todas as mensagens do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Mensagem> buscarMensagens(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }

            // caso contrário, passa a informação para o repositório
            return this.repositorio.buscarMensagens(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todas as metas no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de todas a meta do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Meta> buscarMetas(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                // A null usuario is rejected here, so the repository lookup is never attempted
                // without a user.
                throw new UsuarioInvalidoException();
            }

            // The list comes straight from the repository; this layer applies no filtering or
            // ordering of its own.
            return this.repositorio.buscarMetas(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todos os pesos no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de todas os pesos do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Peso> buscarPesos(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                throw new UsuarioInvalidoException();
            }

            // Any ordering of weights a page relies on must come from the repository, since this
            // method adds none.
            return this.repositorio.buscarPesos(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todas as refeições no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de todas a refeição do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Refeicao> buscarRefeicao(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                throw new UsuarioInvalidoException();
            }

            // Returned as the repository produced it, with no filtering at this layer.
            return this.repositorio.buscarRefeicao(usuario);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  de todos os motivadores no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="motivado">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de usuarios do tipo Usuario com os motivadores do
        *  usuario. No caso da lista estar vazia
        *  ele irá retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Usuario> buscarTodosMotivadores(Usuario motivado)
        {
            // verifica se o motivado é nulo ou não
            if (motivado == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }

            // caso contrário, passa a informação para o repositório
            return this.repositorio.buscarTodosMotivadores(motivado);
        }

        /**
        *  <summary>
        *  Este método tem como objetivo realizar a busca 
        *  da foto do usuario no sistema, verificando se o 
        *  objeto usuario é nulo ou não, antes de passar 
        *  as informações para o reositório.
        *  </summary>
        *  
        *  <param name="usuario">
        *  Parâmetro do tipo Usuario.
        *  Representa um usuário.
        *  </param>
        *  
        *  <returns>
        *  Retorna uma lista de fotos do usuario.
        *  No caso da lista estar vazia ele irá
        *  retornar uma lista vazia.
        *  </returns>
        *  
        *  <exception cref="WakeMeUp.exceptions.UsuarioInvalidoException">
        *  Exceção disparada caso o parâmetro usuario que estora
        *  para esta seja nulo.
        *  </exception>
        */
        public List<Foto> buscarFotos(Usuario usuario)
        {
            // verifica se o usuario é nulo ou não
            if (usuario == null)
            {
                // caso seja, dispara uma excessão
                throw new UsuarioInvalidoException();
            }

            // caso contrário, passa a informação para o repositório
            return this.repositorio.buscarFotos(usuario);
        }

    }
}
