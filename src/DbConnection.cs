using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace recrruit2
{
    /// <summary>
    /// One MySqlConnection per instance, built from the "recrruit2" connection string of
    /// App.config. GetConnection opens it when it is closed; CloseConnection closes it, and with
    /// it any reader still open on it.
    /// </summary>
    class DbConnection
    {
        private MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["recrruit2"].ConnectionString);

        public MySqlConnection GetConnection()
        {
            if (connection.State == ConnectionState.Closed)
                connection.Open();
            return connection;
        }

        public void CloseConnection()
        {
            connection.Close();
        }
    }
}
