using System.Data.SqlClient;

namespace WakeMeUp.conexaoBD
{
    public class Conexao
    {
        private SqlConnection mySqlConnection;
        private SqlCommand mySqlCommand;

        private static Conexao instancia;

        public Conexao()
        {

            mySqlConnection = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString);

        }

        public void fechar()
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
            try
            {
                mySqlCommand = sqlComando;
                mySqlCommand.Connection = mySqlConnection;
                mySqlConnection.Open();
                mySqlCommand.ExecuteNonQuery();
            }
            finally
            {
                fechar();
            }
        }

        public SqlConnection getConnection()
        {
            return mySqlConnection;
        }

    }
}
