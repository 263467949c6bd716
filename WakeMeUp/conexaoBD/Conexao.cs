/*
 * Holds the configured SQL Server connection string and hands out connections. getInstancia
 * returns one shared instance, created on the first call. executarQuery runs a non-query command
 * on a fresh connection that it opens and closes itself.
 */
using System.Data.SqlClient;

namespace WakeMeUp.conexaoBD
{
    public class Conexao
    {
        private string stringConexao;

        private static Conexao instancia;

        public Conexao()
        {

            // Reads the entry named "ConnectionString" from the application configuration.
            stringConexao = System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;

        }

        public void fechar(SqlConnection mySqlConnection)
        {
            if (mySqlConnection.State == System.Data.ConnectionState.Open)
            {
                mySqlConnection.Close();

            }

        }

        public static Conexao getInstancia()
        {
            if (instancia == null)
            {
                instancia = new Conexao();
            }
            return instancia;
        }

        public void executarQuery(SqlCommand sqlComando)
        {
            SqlConnection mySqlConnection = getConnection();
            try
            {
                sqlComando.Connection = mySqlConnection;
                mySqlConnection.Open();
                sqlComando.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when ExecuteNonQuery throws, so the connection is still closed.
                fechar(mySqlConnection);
            }
        }

        public SqlConnection getConnection()
        {
            // Returns a new, unopened connection; the caller opens and closes it.
            return new SqlConnection(stringConexao);
        }

    }
}
