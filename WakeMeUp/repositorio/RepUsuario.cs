/*
 * Moves a user and the rows tied to that user between Usuario objects and SQL Server tables:
 * photos, weights, activities, meals, messages, goals and motivator links. Every write builds a
 * parameterized SqlCommand and passes it to the shared Conexao through executarQuery. Every read
 * asks that Conexao for a SqlConnection, opens it, walks a SqlDataReader into entity objects and
 * closes the connection in a finally block. buscarPorLogin loads the user row and then calls each
 * per-table search in turn, and buscarTodosMotivadores calls buscarUsuarioPorId for each linked
 * user. remover clears all dependent rows before it deletes the usuario row.
 */
using System;
using System.Collections.Generic;
using System.Web;
using WakeMeUp.basicas;
using WakeMeUp.interfaceRepositorio;
using WakeMeUp.conexaoBD;
using System.Data.SqlClient;
namespace WakeMeUp.repositorio
{
    public class RepUsuario : InterfaceRepUsuario
    {
        /// <summary>
        /// Shared Conexao taken from getInstancia. Each search method declares a local
        /// SqlConnection with the same name, so those methods reach this field as this.conexao.
        /// </summary>
        private Conexao conexao;
        private List<Usuario> _usuarios = new List<Usuario>();

        public RepUsuario()
        {
            _usuarios = new List<Usuario>();
            conexao = Conexao.getInstancia();
        }

        /// <summary>
        /// The INSERT gives no column list, so the eight placeholders must follow the usuario
        /// table's column order and cover every column the database does not fill itself.
        /// Parameters bind by name, so the order of the AddWithValue calls does not matter, but the
        /// order of the placeholders in the text does.
        /// </summary>
        public void cadastrar(Usuario usuario)
        {
            // Built without a connection and handed to executarQuery, the path every write in this
            // class takes, unlike the searches, which attach their own SqlConnection.
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO usuario VALUES (@Nome, @Sobrenome, @Email, @Login, @Nascimento, @Sexo, @Altura, @Senha)";
            comando.Parameters.AddWithValue("@Nome", usuario.Nome);
            comando.Parameters.AddWithValue("@Sobrenome", usuario.Sobrenome);
            comando.Parameters.AddWithValue("@Email", usuario.Email);
            comando.Parameters.AddWithValue("@Login", usuario.Login);
            comando.Parameters.AddWithValue("@Nascimento", usuario.Nascimento);
            comando.Parameters.AddWithValue("@Sexo", usuario.Sexo);
            comando.Parameters.AddWithValue("@Altura", usuario.Altura);
            comando.Parameters.AddWithValue("@Senha", usuario.Senha);
            conexao.executarQuery(comando);
        }

        public void editar(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "UPDATE usuario SET nome = @Nome, sobrenome = @Sobrenome, email = @Email, login = @Login, nascimento = @Nascimento, sexo = @Sexo, altura = @Altura, senha = @Senha WHERE ID = @ID";
            comando.Parameters.AddWithValue("@Nome", usuario.Nome);
            comando.Parameters.AddWithValue("@Sobrenome", usuario.Sobrenome);
            comando.Parameters.AddWithValue("@Email", usuario.Email);
            comando.Parameters.AddWithValue("@Login", usuario.Login);
            comando.Parameters.AddWithValue("@Nascimento", usuario.Nascimento);
            comando.Parameters.AddWithValue("@Sexo", usuario.Sexo);
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            comando.Parameters.AddWithValue("@Altura", usuario.Altura);
            comando.Parameters.AddWithValue("@Senha", usuario.Senha);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Clears atividade, mensagem, peso, refeicao, metas, motivacao (in both directions) and
        /// foto for this Id before deleting the usuario row, so nothing in those tables still
        /// points at the removed user. Each step is a separate command; if one throws, the steps
        /// after it, including the final DELETE, do not run.
        /// </summary>
        public void remover(Usuario usuario)
        {
            this.removerTodasAtividades(usuario);
            this.removerTodasMensagens(usuario);
            this.removerTodosPesos(usuario);
            this.removerTodasRefeicoes(usuario);
            this.removerTodasMetas(usuario);
            this.removerTodosMotivadores(usuario);
            this.removerTodasFotos(usuario);
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM usuario WHERE id = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Only usuario.Id is taken from the user. With no column list, the values must follow the
        /// atividade column order; Calorias feeds the CaloriasQueimadas column.
        /// </summary>
        public void adicionarAtividade(Atividade atividade, Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO atividade VALUES (@Tipo, @Duracao, @Intensidade, @CaloriasQueimadas, @Data, @IdUsuario)";
            comando.Parameters.AddWithValue("@Tipo", atividade.Tipo);
            comando.Parameters.AddWithValue("@Duracao", atividade.Duracao);
            comando.Parameters.AddWithValue("@Intensidade", atividade.Intensidade);
            comando.Parameters.AddWithValue("@CaloriasQueimadas", atividade.Calorias);
            comando.Parameters.AddWithValue("@Data", atividade.Data);
            comando.Parameters.AddWithValue("@IdUsuario", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Matches on IdAtividade alone, so the row goes whichever user owns it; the Id has to be
        /// the one buscarAtividades read back.
        /// </summary>
        public void removerAtividade(Atividade atividade)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM atividade WHERE IdAtividade = @ID";
            comando.Parameters.AddWithValue("@ID", atividade.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Files the message under usuario.Id. Remetente fills the second column, which
        /// buscarMensagens later reads back as IdRemetente.
        /// </summary>
        public void adicionarMensagem(Mensagem mensagem, Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO mensagem VALUES (@Texto, @Remetente, @Data, @IdUsuario)";
            comando.Parameters.AddWithValue("@Texto", mensagem.Texto);
            comando.Parameters.AddWithValue("@Remetente", mensagem.Remetente);
            comando.Parameters.AddWithValue("@Data", mensagem.Data);
            comando.Parameters.AddWithValue("@IdUsuario", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Deletes by the message's own Id only, the IdMensagem value that buscarMensagens returns.
        /// </summary>
        public void removerMensagem(Mensagem mensagem)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM mensagem WHERE idmensagem = @ID";
            comando.Parameters.AddWithValue("@ID", mensagem.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// meta.Data is stored as DataConquista and Ficha as FichaDeExercicios. buscarMetas turns a
        /// NULL DataConquista into DateTime.MinValue, so once loaded, a stored MinValue and a NULL
        /// look the same.
        /// </summary>
        public void adicionarMeta(Meta meta, Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO metas VALUES (@Descricao, @DataConquista, @FichaDeExercicios, @IdUsuario)";
            comando.Parameters.AddWithValue("@Descricao", meta.Descricao);
            comando.Parameters.AddWithValue("@DataConquista", meta.Data);
            comando.Parameters.AddWithValue("@FichaDeExercicios", meta.Ficha);
            comando.Parameters.AddWithValue("@IdUsuario", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Matches on IdMeta only; the goal's owner plays no part.
        /// </summary>
        public void removerMeta(Meta meta)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM metas WHERE IdMeta = @ID";
            comando.Parameters.AddWithValue("@ID", meta.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Kilogramas is sent as a double, and buscarPesos unboxes Kg straight back to Double. The
        /// round trip therefore needs the column to be a SQL float.
        /// </summary>
        public void adicionarPeso(Peso peso, Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO peso VALUES (@Kg, @Data, @IDUsuario)";
            comando.Parameters.AddWithValue("@Kg", peso.Kilogramas);
            comando.Parameters.AddWithValue("@Data", peso.Data);
            comando.Parameters.AddWithValue("@IDUsuario", usuario.Id);
            conexao.executarQuery(comando);
        }

        public void removerPeso(Peso peso)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM peso WHERE idPeso = @ID";
            comando.Parameters.AddWithValue("@ID", peso.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// The placeholder order (Data, Tipo, QtdCalorias, Descricao, InfoNutricionais, Nome,
        /// IdUsuario) must match the refeicao table's columns, because no column list is given.
        /// </summary>
        public void adicionarRefeicao(Refeicao refeicao, Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO refeicao VALUES (@Data, @Tipo, @QtdCalorias, @Descricao, @InfoNutricionais, @Nome, @IdUsuario)";
            comando.Parameters.AddWithValue("@Data", refeicao.Data);
            comando.Parameters.AddWithValue("@Tipo", refeicao.Tipo);
            comando.Parameters.AddWithValue("@QtdCalorias", refeicao.Calorias);
            comando.Parameters.AddWithValue("@Descricao", refeicao.Descricao);
            comando.Parameters.AddWithValue("@InfoNutricionais", refeicao.infoNutricionais);
            comando.Parameters.AddWithValue("@Nome", refeicao.Nome);
            comando.Parameters.AddWithValue("@IdUsuario", usuario.Id);
            conexao.executarQuery(comando);
        }

        public void removerRefeicao(Refeicao refeicao)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM refeicao WHERE IdRefeicao = @IdRefeicao";
            comando.Parameters.AddWithValue("@IdRefeicao", refeicao.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Arguments come as (motivador, motivado), but the INSERT writes the motivado Id first,
        /// matching the IdUsuarioMotivado, IdUsuarioMotivador layout the other motivacao queries
        /// use. Example: adicionarMotivador(user 5, user 9) stores (9, 5), and user 5 then shows up
        /// in user 9's Motivadores.
        /// </summary>
        public void adicionarMotivador(Usuario motivador, Usuario motivado)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO motivacao VALUES (@IdMotivado, @IdMotivador)";
            comando.Parameters.AddWithValue("@IdMotivado", motivado.Id);
            comando.Parameters.AddWithValue("@IdMotivador", motivador.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Both Ids must match, so only that pair's link goes. If the same pair was inserted twice,
        /// every copy is deleted together.
        /// </summary>
        public void removerMotivador(Usuario motivador, Usuario motivado)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM motivacao WHERE IdUsuarioMotivado = @IdMotivado and IdUsuarioMotivador = @IdMotivador";
            comando.Parameters.AddWithValue("@IdMotivado", motivado.Id);
            comando.Parameters.AddWithValue("@IdMotivador", motivador.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// The photo bytes go in whole as the third value; AddWithValue infers a binary parameter
        /// from the byte[] type.
        /// </summary>
        public void adicionarFoto(Usuario usuario, Foto foto)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "INSERT INTO foto VALUES(@descricao, @idUsuario,@arq)";
            comando.Parameters.AddWithValue("@descricao", foto.Descricao);
            comando.Parameters.AddWithValue("idUsuario", usuario.Id);
            comando.Parameters.AddWithValue("@arq", foto.Imagem);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Deletes by the photo's IDfoto only, the value buscarFotos copies into Foto.ID.
        /// </summary>
        public void removerFoto(Foto foto)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM foto WHERE IDfoto = @IDfoto";
            comando.Parameters.AddWithValue("@IDfoto", foto.ID);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Returns a Usuario even when no row has that Login. In that case the object keeps what
        /// the Usuario constructor gave it, and the child searches still run with that Id. When
        /// rows match, only the first is used, and Login is copied from the argument rather than
        /// read.
        /// </summary>
        public Usuario buscarPorLogin(Usuario usuario)
        {
            Usuario user = new Usuario();
            SqlConnection conexao = null;

            try
            {
                // This connection is opened here and closed in the finally. The child searches
                // further down each open and close their own, and they run only after this one is
                // closed.
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM usuario WHERE Login = @Login";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@Login", usuario.Login);

                SqlDataReader reader = command.ExecuteReader();

                // Each direct cast needs a non-NULL value of exactly that CLR type. A NULL
                // Nascimento or a non-float Altura throws InvalidCastException, and the finally
                // block still closes the connection.
                if (reader.Read())
                {
                    String nome = (String)reader["Nome"];
                    String sobrenome = (String)reader["Sobrenome"];
                    String email = (String)reader["Email"];
                    DateTime nascimento = (DateTime)reader["Nascimento"];
                    int sexo = (int)reader["Sexo"];
                    double altura = (double)reader["Altura"];
                    String senha = (String)reader["Senha"];
                    int id = (int)reader["ID"];
                   

                    user.Nome = nome;
                    user.Sobrenome = sobrenome;
                    user.Email = email;
                    user.Nascimento = nascimento;
                    user.Sexo = sexo;
                    user.Altura = altura;
                    user.Senha = senha;
                    user.Id = id;
                    user.Login = usuario.Login;
                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }

            // Runs after the user connection is closed. One login costs 1 user query, 6 list
            // queries and 1 motivacao query, plus 2 per motivator (buscarUsuarioPorId and its
            // buscarFotos). A user with 3 motivators therefore costs 1 + 6 + 1 + 3 × 2 = 14 round
            // trips.
            user.Album = buscarFotos(user);
            user.Peso = buscarPesos(user);
            user.Atividade = buscarAtividades(user);
            user.Refeicao = buscarRefeicao(user);
            user.Mensagem = buscarMensagens(user);
            user.Meta = buscarMetas(user);
            user.Motivadores = buscarTodosMotivadores(user);

            return user;

        }

        /// <summary>
        /// Returns one Atividade per row with IdUsuario equal to usuario.Id, in the order the
        /// database returns them, or an empty list when there are none. Duracao, Intensidade and
        /// CaloriasQueimadas must be non-NULL int columns or the casts throw.
        /// </summary>
        public List<Atividade> buscarAtividades(Usuario usuario)
        {
            List<Atividade> atividades = new List<Atividade>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM atividade WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Atividade atividade = new Atividade();

                    String tipo = (String)reader["Tipo"];
                    int duracao = (int)reader["Duracao"];
                    int intensidade = (int)reader["Intensidade"];
                    int calorias = (int)reader["CaloriasQueimadas"];
                    DateTime data = (DateTime)reader["Data"];
                    int id = (int)reader["IdAtividade"];

                    atividade.Id = id;
                    atividade.Tipo = tipo;
                    atividade.Calorias = calorias;
                    atividade.Data = data;
                    atividade.Intensidade = intensidade;
                    atividade.Duracao = duracao;
                    atividades.Add(atividade);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return atividades;
        }

        /// <summary>
        /// Every message stored under this user's Id, or an empty list. Remetente is filled from
        /// IdRemetente as an int, the same value adicionarMensagem wrote.
        /// </summary>
        public List<Mensagem> buscarMensagens(Usuario usuario)
        {
            List<Mensagem> mensagens = new List<Mensagem>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM mensagem WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Mensagem mensagem = new Mensagem();

                    String texto = (String)reader["Texto"];
                    int remetente = (int)reader["IdRemetente"];
                    DateTime data = (DateTime)reader["Data"];
                    int id = (int)reader["IdMensagem"];

                    mensagem.Id = id;
                    mensagem.Texto = texto;
                    mensagem.Data = data;
                    mensagem.Remetente = remetente;

                    mensagens.Add(mensagem);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return mensagens;
        }

        /// <summary>
        /// Builds one Meta per metas row of the user. DataConquista is the only column here read
        /// with a NULL check; a NULL FichaDeExercicios or Descricao still throws on its cast.
        /// </summary>
        public List<Meta> buscarMetas(Usuario usuario)
        {
            List<Meta> metas = new List<Meta>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM metas WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Meta meta = new Meta();

                    String descricao = (String)reader["Descricao"];
                    int id = (int)reader["IdMeta"];
                    // new DateTime() is DateTime.MinValue, and DBNull.Value.ToString() returns an
                    // empty string. A NULL DataConquista therefore skips the cast and leaves the
                    // goal dated MinValue.
                    DateTime data = new DateTime();
                    var val = reader["DataConquista"];
                    if (val.ToString() != "")
                    {
                        data = (DateTime)reader["DataConquista"];
                    }

                    String ficha = (String)reader["FichaDeExercicios"];
                   

                    meta.Id = id;
                    meta.Descricao = descricao;
                    meta.Data = data;
                    meta.Ficha = ficha;
                    
                    metas.Add(meta);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return metas;
        }

        /// <summary>
        /// Kg is unboxed with (Double), so the column must map to System.Double: a SQL real comes
        /// back as Single and the cast would throw. The list is empty when the user has no weights.
        /// </summary>
        public List<Peso> buscarPesos(Usuario usuario)
        {
            List<Peso> pesos = new List<Peso>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM peso WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Peso peso = new Peso();

                    double Kg = (Double)reader["Kg"];
                    DateTime data = (DateTime)reader["Data"];
                    int id = (int)reader["IdPeso"];

                    peso.Data = data;
                    peso.Kilogramas = Kg;
                    peso.Id = id;

                    pesos.Add(peso);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return pesos;
        }

        /// <summary>
        /// Builds one Refeicao per refeicao row of the user. Data, Tipo, QtdCalorias, Descricao and
        /// Nome are cast directly and must not be NULL.
        /// </summary>
        public List<Refeicao> buscarRefeicao(Usuario usuario)
        {
            List<Refeicao> refeicoes = new List<Refeicao>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM refeicao WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Refeicao refeicao = new Refeicao();

                    int id = (int)reader["IdRefeicao"];
                    DateTime data = (DateTime)reader["Data"];
                    String tipo = (String)reader["Tipo"];
                    int calorias = (int)reader["QtdCalorias"];
                    String descricao = (String)reader["Descricao"];
                    // Same NULL test as DataConquista in buscarMetas: a NULL InfoNutricionais
                    // leaves info as an empty string, so callers cannot tell NULL from a stored
                    // empty string.
                    var val = reader["InfoNutricionais"];
                    String info = "";

                    if (val.ToString() != "")
                        info = (String)reader["InfoNutricionais"];
                    
                    String nome = (String)reader["Nome"];
                    

                    refeicao.Id = id;
                    refeicao.Data = data;
                    refeicao.Tipo = tipo;
                    refeicao.Calorias = calorias;
                    refeicao.Descricao = descricao;
                    refeicao.infoNutricionais = info;
                    refeicao.Nome = nome;


                    refeicoes.Add(refeicao);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return refeicoes;
        }

        /// <summary>
        /// Works in two phases. It first reads only the IDUsuarioMotivador values linked to this
        /// user, then closes the connection before loading any user. No lookup runs while this
        /// reader is still open. Example: rows (9, 5) and (9, 7) give ids [5, 7] and a list of two
        /// Usuario objects.
        /// </summary>
        public List<Usuario> buscarTodosMotivadores(Usuario motivado)
        {
            List<Usuario> usuariosMotivadores = new List<Usuario>();
            SqlConnection conexao = null;
            List<int> ids = new List<int>();

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM motivacao WHERE IDUsuarioMotivado = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", motivado.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    int ID = (int)reader["IDUsuarioMotivador"];
                    ids.Add(ID);
                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }

            //completar a lista de motivadores
            for (int i = 0; i < ids.Count; i++)
            {
                // Each motivator costs two more queries, its user row and its photos, and comes
                // back without Senha, Login or the other child lists. The list keeps the order of
                // the motivacao rows, and a pair stored twice yields the same user twice.
                Usuario m = buscarUsuarioPorId(ids[i]);
                usuariosMotivadores.Add(m);
            }

            return usuariosMotivadores;
        }

        /// <summary>
        /// Returns the photos stored under the user's Id with the byte[] the reader produced. A
        /// NULL Arquivo or Descricao throws on the cast. buscarPorLogin calls this for the user,
        /// and buscarUsuarioPorId calls it for each motivator.
        /// </summary>
        public List<Foto> buscarFotos(Usuario usuario)
        {
            List<Foto> fotos = new List<Foto>();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM foto WHERE IdUsuario = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID", usuario.Id);

                SqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Foto foto = new Foto();

                    String descricao = (String)reader["Descricao"];
                    byte[] arquivo = (byte[])reader["Arquivo"];
                    int id = (int)reader["IDFoto"];

                    foto.ID = id;
                    foto.Descricao = descricao;
                    foto.Imagem = arquivo;

                    fotos.Add(foto);

                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }
            return fotos;
        }


        //metodos privados

        private void removerTodasAtividades(Usuario usuario)
        {
            // The removerTodas* and removerTodos* helpers are called only from remover. Each
            // clears one table by the user's Id, and it is not an error when there are no rows to
            // delete.
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM atividade WHERE idUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        private void removerTodasMensagens(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM mensagem WHERE idUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        private void removerTodasMetas(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM metas WHERE idUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        private void removerTodosPesos(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM peso WHERE idUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        private void removerTodasRefeicoes(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM refeicao WHERE idUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Clears links in both directions, rows where the user is the motivado and rows where the
        /// user is the motivador. After it, no other user's Motivadores list still lists the
        /// deleted Id.
        /// </summary>
        private void removerTodosMotivadores(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM motivacao WHERE IDUsuarioMotivado = @ID OR IDUsuarioMotivador = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Removes every photo of the user in one statement, whatever the number of rows.
        /// </summary>
        private void removerTodasFotos(Usuario usuario)
        {
            SqlCommand comando = new SqlCommand();
            comando.CommandText = "DELETE FROM foto WHERE IdUsuario = @ID";
            comando.Parameters.AddWithValue("@ID", usuario.Id);
            conexao.executarQuery(comando);
        }

        /// <summary>
        /// Fills only the profile columns (Nome, Sobrenome, Email, Nascimento, Sexo, Altura) and
        /// the album. Senha and Login stay as a new Usuario holds them, and no other child list is
        /// loaded, so there is no recursion back into buscarTodosMotivadores.
        /// </summary>
        private Usuario buscarUsuarioPorId(int id)
        {
            Usuario user = new Usuario();
            SqlConnection conexao = null;

            try
            {
                conexao = this.conexao.getConnection();
                conexao.Open();

                String consultaSql = "SELECT * FROM usuario WHERE ID = @ID";

                SqlCommand command = new SqlCommand(consultaSql, conexao);
                command.Parameters.AddWithValue("@ID",id);

                SqlDataReader reader = command.ExecuteReader();

                if (reader.Read())
                {
                    String nome = (String)reader["Nome"];
                    String sobrenome = (String)reader["Sobrenome"];
                    String email = (String)reader["Email"];
                    DateTime nascimento = (DateTime)reader["Nascimento"];
                    int sexo = (int)reader["Sexo"];
                    double altura = (double)reader["Altura"];


                    user.Nome = nome;
                    user.Sobrenome = sobrenome;
                    user.Email = email;
                    user.Nascimento = nascimento;
                    user.Sexo = sexo;
                    user.Altura = altura;
                    // Id is set only when a row was read, so a missing user keeps the Usuario
                    // constructor's Id.
                    user.Id = id;
                }
            }
            finally
            {

                if (conexao != null)
                {
                    conexao.Close();
                }
            }

            // A throwaway Usuario carries the requested id to buscarFotos, so photos are fetched
            // by that id whether or not the usuario row was found.
            Usuario usuariousado = new Usuario();
            usuariousado.Id = id;

            user.Album = buscarFotos(usuariousado);

            return user;

        }
    }
}
